<%@ Page Language="C#" AutoEventWireup="true" CodeFile="imagem.aspx.cs" Inherits="imagem" %>
