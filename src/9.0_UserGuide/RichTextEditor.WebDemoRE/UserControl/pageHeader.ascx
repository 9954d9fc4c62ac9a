<%@ Control Language="C#" Inherits="pageHeader" %>
<h2>RichTextEditor.NET User Guide</h2>
