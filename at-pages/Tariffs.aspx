<%@ Page Language="C#" MasterPageFile="~/at-pages/Oblatro.master" Inherits="at_pages_Tariffs" %>
<asp:Content ContentPlaceHolderID="pageTitle" runat="server">Tariffs</asp:Content>
<asp:Content ContentPlaceHolderID="pageContent" runat="server">
    <h1>Tariffs</h1>
    <p>Room tariffs depend on the hotel, the season and the meal plan; the reservations desk quotes them.</p>
</asp:Content>
