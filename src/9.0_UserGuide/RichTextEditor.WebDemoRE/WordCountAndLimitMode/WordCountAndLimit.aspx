<%@ Page Language="C#" Inherits="RichTextEditor.WebDemoRE.WordCountAndLimitMode.WordCountAndLimit" %>
<html>
<head><title>Word Count And Limit</title></head>
<body>
	<UG:pageHeader runat="server" />
	<UG:topNavigation runat="server" />
	<form id="Form1" runat="server">
		<h3>Word Count And Limit</h3>
		<asp:CheckBox id="cbxShowCharCount" runat="server" Checked="true" Text="Show character count" />
		<asp:CheckBox id="cbxShowWordCount" runat="server" Checked="true" Text="Show word count" />
		Character limit <asp:TextBox id="tbxCharLimit" runat="server" Text="500" />
		Word limit <asp:TextBox id="tbxWordLimit" runat="server" Text="200" />
		<asp:Button id="cbUpdateEditor" runat="server" Text="Update Editor" />
		<RTE:Editor id="Editor1" runat="server" Width="600px" Height="250px">Count my words.</RTE:Editor>
	</form>
</body>
</html>
