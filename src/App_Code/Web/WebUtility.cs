using System;
using System.Web;

namespace NorriTo.Web
{
    public static class WebUtility
    {
        // the cookie's value, null when there is none
        public static string GetCookies(HttpContext context, string name)
        {
            HttpCookie cookie = context.Request.Cookies[name];
            // Decoded to undo the encoding SetCookies applies.
            return cookie == null ? null : HttpUtility.UrlDecode(cookie.Value);
        }

        public static void SetCookies(HttpContext context, string name, string value, int days)
        {
            HttpCookie cookie = new HttpCookie(name, HttpUtility.UrlEncode(value));
            // With days 0 or less the cookie is already expired.
            cookie.Expires = DateTime.Now.AddDays(days);
            context.Response.Cookies.Set(cookie);
        }

        // the address resolved against the request's, null when it is not on this site
        public static Uri GetLocalUrl(HttpContext context, string url)
        {
            Uri uri;
            // A relative url resolves against the request's address; an absolute one with another
            // host or port fails the Authority check.
            return Uri.TryCreate(context.Request.Url, url, out uri) && uri.Authority == context.Request.Url.Authority ? uri : null;
        }

        public static void ReDirectToErrorOperate(HttpContext context)
        {
            context.Response.Redirect("~/ErrorPage/ErrorOperate.aspx", true);
        }
    }
}
