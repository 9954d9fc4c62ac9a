<%@ Page Language="C#" Inherits="RichTextEditor.WebDemoRE.OutputPlainText.OutputPlainText" %>
<html>
<head><title>Output Plain Text</title></head>
<body>
	<UG:pageHeader runat="server" />
	<UG:topNavigation runat="server" />
	<form id="Form1" runat="server">
		<h3>Output Plain Text</h3>
		<RTE:Editor id="Editor1" runat="server" Width="600px" Height="250px" />
		<asp:Button id="cbGetPlainText" runat="server" Text="Get Plain Text" />
		<pre><asp:Label id="lblResult" runat="server" /></pre>
	</form>
</body>
</html>
