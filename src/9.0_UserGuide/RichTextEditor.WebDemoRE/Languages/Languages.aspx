<%@ Page Language="C#" Inherits="RichTextEditor.WebDemoRE.Languages.Languages" %>
<html>
<head><title>Languages</title></head>
<body>
	<UG:pageHeader runat="server" />
	<UG:topNavigation runat="server" />
	<form id="Form1" runat="server">
		<h3>Languages</h3>
		<asp:RadioButtonList id="rbLanguages" runat="server" AutoPostBack="true" RepeatDirection="Horizontal">
			<asp:ListItem Value="en-US">English</asp:ListItem>
			<asp:ListItem Value="fr-FR">French</asp:ListItem>
			<asp:ListItem Value="de-DE">German</asp:ListItem>
			<asp:ListItem Value="AutoDetect">Auto Detect</asp:ListItem>
		</asp:RadioButtonList>
		<RTE:Editor id="Editor1" runat="server" Width="600px" Height="250px" />
	</form>
</body>
</html>
