<%@ Application Codebehind="Global.asax.cs" Inherits="vbFlashCards.Global" %>
