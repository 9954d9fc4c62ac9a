<%@ Page Language="C#" Inherits="RichTextEditor.WebDemoRE.Themes.Themes" %>
<html>
<head><title>Themes</title></head>
<body>
	<UG:pageHeader runat="server" />
	<UG:topNavigation runat="server" />
	<form id="Form1" runat="server">
		<h3>Themes</h3>
		<asp:DropDownList id="listThemes" runat="server" AutoPostBack="true">
			<asp:ListItem>Default</asp:ListItem>
			<asp:ListItem>Office2003</asp:ListItem>
			<asp:ListItem>Silver</asp:ListItem>
		</asp:DropDownList>
		<RTE:Editor id="Editor1" runat="server" Width="600px" Height="250px" />
	</form>
</body>
</html>
