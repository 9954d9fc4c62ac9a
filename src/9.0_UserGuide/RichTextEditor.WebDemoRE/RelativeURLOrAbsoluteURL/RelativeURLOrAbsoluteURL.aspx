<%@ Page Language="C#" Inherits="RichTextEditor.WebDemoRE.RelativeURLOrAbsoluteURL.RelativeURLOrAbsoluteURL" %>
<html>
<head><title>Relative URL Or Absolute URL</title></head>
<body>
	<UG:pageHeader runat="server" />
	<UG:topNavigation runat="server" />
	<form id="Form1" runat="server">
		<h3>Relative URL Or Absolute URL</h3>
		<RTE:Editor id="Editor1" runat="server" Width="600px" Height="250px" />
		<asp:Button id="getRelativeURL" runat="server" Text="Relative URL" />
		<asp:Button id="getAbsoluteURL" runat="server" Text="Absolute URL" />
		<pre><asp:Label id="lblOutputHtml" runat="server" /></pre>
	</form>
</body>
</html>
