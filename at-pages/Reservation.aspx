<%@ Page Language="C#" MasterPageFile="~/at-pages/Oblatro.master" Inherits="at_pages_Reservation" %>
<asp:Content ContentPlaceHolderID="pageTitle" runat="server">Reservation</asp:Content>
<asp:Content ContentPlaceHolderID="pageContent" runat="server">
    <asp:ToolkitScriptManager ID="ToolkitScriptManager1" runat="server" />
    <h1>Reservation</h1>
    <p>Name <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtName" ErrorMessage="*" ForeColor="Red" />
        <asp:TextBox ID="txtName" runat="server" /></p>
    <p>Contact No. <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtContact" ErrorMessage="*" ForeColor="Red" />
        <asp:TextBox ID="txtContact" runat="server" />
        <asp:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="txtContact" Mask="9999999999" /></p>
    <p>Email <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtEmail" ErrorMessage="Invalid email" ForeColor="Red"
            ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" />
        <asp:TextBox ID="txtEmail" runat="server" /></p>
    <p>Location <asp:DropDownList ID="ddlLoc" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlLoc_SelectedIndexChanged">
            <asp:ListItem>---Select---</asp:ListItem>
            <asp:ListItem>Riverton</asp:ListItem>
            <asp:ListItem>Summit Ridge</asp:ListItem>
            <asp:ListItem>Green Valley</asp:ListItem>
        </asp:DropDownList></p>
    <p>Hotel <asp:DropDownList ID="ddlHotels" runat="server">
            <asp:ListItem>---Select---</asp:ListItem>
        </asp:DropDownList></p>
    <p>Check in <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtChkIn" ErrorMessage="*" ForeColor="Red" />
        <asp:TextBox ID="txtChkIn" runat="server" />
        <asp:CalendarExtender ID="CalendarExtender1" runat="server" TargetControlID="txtChkIn" /></p>
    <p>Check out <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtChkOut" ErrorMessage="*" ForeColor="Red" />
        <asp:TextBox ID="txtChkOut" runat="server" />
        <asp:CalendarExtender ID="CalendarExtender2" runat="server" TargetControlID="txtChkOut" /></p>
    <p>No. of guests <asp:DropDownList ID="ddlGuest" runat="server">
            <asp:ListItem>1</asp:ListItem>
            <asp:ListItem>2</asp:ListItem>
            <asp:ListItem>3</asp:ListItem>
            <asp:ListItem>4</asp:ListItem>
        </asp:DropDownList></p>
    <p>Meal plan <asp:DropDownList ID="ddlPlan" runat="server">
            <asp:ListItem>Room only</asp:ListItem>
            <asp:ListItem>Breakfast</asp:ListItem>
            <asp:ListItem>Half board</asp:ListItem>
            <asp:ListItem>Full board</asp:ListItem>
        </asp:DropDownList></p>
    <p>Message <asp:TextBox ID="txtMessage" runat="server" TextMode="MultiLine" /></p>
    <p><asp:Button ID="btnOK" runat="server" Text="OK" OnClick="btnOK_Click" /></p>
    <span id="lblResponse" runat="server"></span>
</asp:Content>
