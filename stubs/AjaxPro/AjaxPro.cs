// Stand-in for the vendor library AjaxPro, written for this project from its callers:
// Utility.RegisterTypeForAjax writes a script proxy with one function for each [AjaxMethod] of a page type,
// and AjaxHandler (registered in web.config for ajaxpro/*.ashx) calls the method and returns its value as {"value":...}.
using System;
using System.Reflection;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.UI;

namespace AjaxPro
{
    [AttributeUsage(AttributeTargets.Method)]
    public class AjaxMethodAttribute : Attribute
    {
    }

    public static class Utility
    {
        public static void RegisterTypeForAjax(Type type)
        {
            Page page = (Page)HttpContext.Current.Handler;
            string url = page.ResolveUrl("~/ajaxpro/" + type.FullName + "," + type.Assembly.GetName().Name + ".ashx");
            StringBuilder js = new StringBuilder("var " + type.Name + " = {");
            foreach (MethodInfo m in type.GetMethods())
            {
                if (m.GetCustomAttributes(typeof(AjaxMethodAttribute), true).Length == 0) continue;
                // each proxy function takes the method's arguments and then a callback that gets {value: ...}
                js.Append(m.Name + ": function() { return AjaxProCall('" + url + "', '" + m.Name + "', arguments); },");
            }
            js.Append("};\nfunction AjaxProCall(url, method, args) {\n");
            js.Append(" var body = [], cb = null;\n for (var i = 0; i < args.length; i++) {\n");
            js.Append("  if (typeof args[i] == 'function') cb = args[i]; else body.push('a' + i + '=' + encodeURIComponent(args[i]));\n }\n");
            js.Append(" var x = new XMLHttpRequest();\n x.open('POST', url + '?m=' + method, cb != null);\n");
            js.Append(" x.setRequestHeader('Content-Type', 'application/x-www-form-urlencoded');\n");
            js.Append(" var done = function() { return eval('(' + x.responseText + ')'); };\n");
            js.Append(" if (cb != null) x.onreadystatechange = function() { if (x.readyState == 4) cb(done()); };\n");
            js.Append(" x.send(body.join('&'));\n return cb == null ? done() : null;\n}\n");
            page.ClientScript.RegisterClientScriptBlock(type, "AjaxPro", js.ToString(), true);
        }
    }

    public class AjaxHandler : IHttpHandler
    {
        public bool IsReusable { get { return true; } }

        public void ProcessRequest(HttpContext context)
        {
            string name = System.IO.Path.GetFileNameWithoutExtension(context.Request.FilePath);
            string[] parts = name.Split(',');
            Type type = Assembly.Load(parts[1]).GetType(parts[0], true);
            MethodInfo method = type.GetMethod(context.Request.QueryString["m"]);
            if (method == null || method.GetCustomAttributes(typeof(AjaxMethodAttribute), true).Length == 0)
                throw new HttpException(404, "no such AjaxMethod");
            ParameterInfo[] ps = method.GetParameters();
            object[] args = new object[ps.Length];
            for (int i = 0; i < ps.Length; i++)
                args[i] = Convert.ChangeType(context.Request.Form["a" + i], ps[i].ParameterType);
            object target = method.IsStatic ? null : Activator.CreateInstance(type);
            // Exceptions from the method are not caught, so the client gets a failed request,
            // unlike AjaxPro, which reports them in the response's error field.
            object value = method.Invoke(target, args);
            context.Response.ContentType = "application/json";
            context.Response.Write(new JavaScriptSerializer().Serialize(new { value = value }));
        }
    }
}
