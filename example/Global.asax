<%@ Application Language="C#" %>
<%@ Import Namespace="System.Web.Mvc" %>
<script runat="server">
    void Application_Start()
    {
        System.Web.Routing.RouteTable.Routes.MapRoute("api", "api/sitecore/{controller}/{action}");
        Sitecore.Context.Database = new Sitecore.Data.Database(Server.MapPath("~/App_Data/items.xml"));
    }
</script>
