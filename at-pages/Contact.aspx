<%@ Page Language="C#" MasterPageFile="~/at-pages/Oblatro.master" Inherits="at_pages_Contact" %>
<asp:Content ContentPlaceHolderID="pageTitle" runat="server">Contact</asp:Content>
<asp:Content ContentPlaceHolderID="pageContent" runat="server">
    <h1>Contact</h1>
    <p>Name <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtName" ErrorMessage="*" ForeColor="Red" />
        <asp:TextBox ID="txtName" runat="server" /></p>
    <p>Location <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtLoc" ErrorMessage="*" ForeColor="Red" />
        <asp:TextBox ID="txtLoc" runat="server" /></p>
    <p>Contact No. <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtContact" ErrorMessage="*" ForeColor="Red" />
        <asp:TextBox ID="txtContact" runat="server" /></p>
    <p>Email <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtEmail" ErrorMessage="Invalid email" ForeColor="Red"
            ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" />
        <asp:TextBox ID="txtEmail" runat="server" /></p>
    <p>Comment <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtComment" ErrorMessage="*" ForeColor="Red" />
        <asp:TextBox ID="txtComment" runat="server" TextMode="MultiLine" /></p>
    <p><asp:Button ID="Button1" runat="server" Text="Send" OnClick="Button1_Click" /></p>
    <span id="lblResponse" runat="server"></span>
</asp:Content>
