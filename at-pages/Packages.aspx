<%@ Page Language="C#" MasterPageFile="~/at-pages/Oblatro.master" Inherits="at_pages_Packages" %>
<asp:Content ContentPlaceHolderID="pageTitle" runat="server">Packages</asp:Content>
<asp:Content ContentPlaceHolderID="pageContent" runat="server">
    <h1>Packages</h1>
    <p>Ask the reservations desk about the stay packages of each hotel.</p>
</asp:Content>
