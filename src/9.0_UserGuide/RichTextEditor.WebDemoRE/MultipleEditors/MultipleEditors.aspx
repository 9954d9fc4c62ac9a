<%@ Page Language="C#" Inherits="RichTextEditor.WebDemoRE.MutlipleEditors.MutlipleEditors" %>
<html>
<head><title>Multiple Editors</title></head>
<body>
	<UG:pageHeader runat="server" />
	<UG:topNavigation runat="server" />
	<form id="Form1" runat="server">
		<h3>Multiple Editors</h3>
		<RTE:Editor id="Editor1" runat="server" Width="600px" Height="250px">First editor</RTE:Editor>
		<RTE:Editor id="Editor2" runat="server" Width="600px" Height="250px">Second editor</RTE:Editor>
		<input type="submit" value="Submit" />
	</form>
</body>
</html>
