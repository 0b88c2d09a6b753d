<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<Produkty.Models.ViewModel.ProduktView>" %>
<!DOCTYPE html>
<html>
<head><title>Produkty</title></head>
<body>
    <table>
        <tr><th>Id</th><th>Nazwa</th><th>Opis</th><th>Cena</th></tr>
        <% foreach (var produkt in Model.Produkty) { %>
        <tr><td><%: produkt.Id %></td><td><%: produkt.Nazwa %></td><td><%: produkt.Opis %></td><td><%: produkt.Cena %></td></tr>
        <% } %>
    </table>
</body>
</html>
