<%@ Page Language="C#" MasterPageFile="~/outlook/Outlook.Master" Inherits="at_pages_Outlook" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1>Outlook</h1>
    <p>Our hotels look out over the river, the hills and the valley.</p>
    <p><a href="Packages.aspx">Packages</a> | <a href="Tariffs.aspx">Tariffs</a> | <a href="Reservation.aspx">Reservation</a> | <a href="Contact.aspx">Contact</a></p>
</asp:Content>
