<%@ Page Language="C#" Inherits="RichTextEditor.WebDemoRE.SpellChecker.SpellChecker" %>
<html>
<head><title>Spell Checker</title></head>
<body>
	<UG:pageHeader runat="server" />
	<UG:topNavigation runat="server" />
	<form id="Form1" runat="server">
		<h3>Spell Checker</h3>
		<RTE:Editor id="Editor1" runat="server" Width="600px" Height="250px" spellcheck="true" />
	</form>
</body>
</html>
