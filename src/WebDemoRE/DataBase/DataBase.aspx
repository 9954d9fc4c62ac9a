<%@ Page Language="C#" Inherits="RichTextEditor.WebDemoRE.DataBase.DataBase" %>
<html>
<head><title>DataBase</title></head>
<body>
	<form id="Form1" runat="server">
		<h3>Edit a product's name</h3>
		<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="false">
			<Columns>
				<asp:BoundColumn DataField="ProductName" HeaderText="Product" />
				<asp:BoundColumn DataField="QuantityPerUnit" HeaderText="Quantity per unit" />
				<asp:BoundColumn DataField="UnitPrice" HeaderText="Unit price" />
				<asp:EditCommandColumn EditText="Edit" />
			</Columns>
		</asp:DataGrid>
		<RTE:Editor id="Editor1" runat="server" Width="600px" Height="150px" />
		<input type="hidden" id="hidIndex" runat="server" value="-1" />
		<asp:Button id="cbUpdate" runat="server" Text="Update" />
	</form>
</body>
</html>
