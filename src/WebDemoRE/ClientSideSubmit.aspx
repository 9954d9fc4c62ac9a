<%@ Page Language="C#" Inherits="RichTextEditor.WebDemoRE.ClientSideSubmit.ClientSideSubmit" %>
<html>
<head><title>Client Side Submit</title></head>
<body>
	<form id="Form1" runat="server">
		<h3>Client Side Submit</h3>
		<RTE:Editor id="Editor1" runat="server" Width="600px" Height="250px">Type here, then press the button.</RTE:Editor>
		<asp:Button id="cbServer" runat="server" Text="Submit" />
	</form>
</body>
</html>
