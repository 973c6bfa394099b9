<%@ Application Codebehind="Global.asax.cs" Inherits="WebAccessCNC.MvcApplication" Language="C#" %>
