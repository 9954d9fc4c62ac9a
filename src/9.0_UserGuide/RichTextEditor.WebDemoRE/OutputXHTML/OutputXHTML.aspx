<%@ Page Language="C#" Inherits="RichTextEditor.WebDemoRE.OutputXHTML.OutputXHTML" %>
<html>
<head><title>Output XHTML</title></head>
<body>
	<UG:pageHeader runat="server" />
	<UG:topNavigation runat="server" />
	<form id="Form1" runat="server">
		<h3>Output XHTML</h3>
		<RTE:Editor id="Editor1" runat="server" Width="600px" Height="250px" />
		<asp:Button id="cbOutputXHTML" runat="server" Text="Output XHTML" />
		<pre><asp:Label id="lblResult" runat="server" /></pre>
	</form>
</body>
</html>
