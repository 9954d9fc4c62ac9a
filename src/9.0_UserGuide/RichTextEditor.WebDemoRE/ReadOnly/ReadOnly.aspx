<%@ Page Language="C#" Inherits="RichTextEditor.WebDemoRE.ReadOnly.ReadOnly" %>
<html>
<head><title>Read Only</title></head>
<body>
	<UG:pageHeader runat="server" />
	<UG:topNavigation runat="server" />
	<form id="Form1" runat="server">
		<h3>Read Only</h3>
		<RTE:Editor id="Editor1" runat="server" Width="600px" Height="250px" ReadOnly="true" />
		<input type="submit" value="Submit" />
	</form>
</body>
</html>
