<%@ Application Language="C#" Inherits="Produkty.MvcApplication" %>
