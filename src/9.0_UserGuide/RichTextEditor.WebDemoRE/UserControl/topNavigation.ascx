<%@ Control Language="C#" Inherits="topNavigation" %>
<div>
	<a href="../AllToolbars/AllToolbars.aspx">AllToolbars</a>
	<a href="../DynamicToolbar/DynamicToolbar.aspx">DynamicToolbar</a>
	<a href="../EnableOrDisableMenuItems/EnableOrDisableMenuItems.aspx">EnableOrDisableMenuItems</a>
	<a href="../Events/Event.aspx">Event</a>
	<a href="../Postback/Postback.aspx">Postback</a>
	<a href="../FullPageEdit/FullPageEdit.aspx">FullPageEdit</a>
	<a href="../Languages/Languages.aspx">Languages</a>
	<a href="../LoadTemplate/LoadTemplate.aspx">LoadTemplate</a>
	<a href="../MultipleEditors/MultipleEditors.aspx">MultipleEditors</a>
	<a href="../OutputPlainText/OutputPlainText.aspx">OutputPlainText</a>
	<a href="../OutputXHTML/OutputXHTML.aspx">OutputXHTML</a>
	<a href="../ReadOnly/ReadOnly.aspx">ReadOnly</a>
	<a href="../RelativeURLOrAbsoluteURL/RelativeURLOrAbsoluteURL.aspx">RelativeURLOrAbsoluteURL</a>
	<a href="../SpellChecker/SpellChecker.aspx">SpellChecker</a>
	<a href="../Themes/Themes.aspx">Themes</a>
	<a href="../Webmail/Webmail.aspx">Webmail</a>
	<a href="../WordCountAndLimitMode/WordCountAndLimit.aspx">WordCountAndLimit</a>
</div>
