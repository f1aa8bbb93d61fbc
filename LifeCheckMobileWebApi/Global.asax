<%@ Application Codebehind="WebApiApplication.cs" Inherits="LifeCheckMobileWebApi.WebApiApplication" Language="C#" %>
