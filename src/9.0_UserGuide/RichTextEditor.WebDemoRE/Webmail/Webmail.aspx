<%@ Page Language="C#" Inherits="RichTextEditor.WebDemoRE.Webmail.Webmail" %>
<html>
<head><title>Webmail</title></head>
<body>
	<UG:pageHeader runat="server" />
	<UG:topNavigation runat="server" />
	<form id="Form1" runat="server">
		<h3>Webmail</h3>
		From <asp:TextBox id="tbxFromAddress" runat="server" />
		<asp:RequiredFieldValidator id="validator2FromAddress" runat="server" ControlToValidate="tbxFromAddress" ErrorMessage="Enter the From address." Display="Dynamic" />
		<asp:RegularExpressionValidator id="validator1FromAddress" runat="server" ControlToValidate="tbxFromAddress" ErrorMessage="The From address is no e-mail address." Display="Dynamic" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" /><br />
		To <asp:TextBox id="tbxToAddress" runat="server" />
		<asp:RequiredFieldValidator id="validator2ToAddress" runat="server" ControlToValidate="tbxToAddress" ErrorMessage="Enter the To address." Display="Dynamic" />
		<asp:RegularExpressionValidator id="validator1ToAddress" runat="server" ControlToValidate="tbxToAddress" ErrorMessage="The To address is no e-mail address." Display="Dynamic" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" /><br />
		Subject <asp:TextBox id="tbxSubject" runat="server" /><br />
		<RTE:Editor id="Editor1" runat="server" Width="600px" Height="250px" />
		<asp:Button id="cbSendMail" runat="server" Text="Send Mail" />
		<asp:Label id="lblResult" runat="server" />
	</form>
</body>
</html>
