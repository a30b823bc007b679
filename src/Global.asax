<%@ Application Language="C#" %>
<script runat="server">
    // Mono's ProfileModule raises MigrateAnonymous only when the anonymous cookie has an expiry date,
    // which a cookie sent by a browser never has; and Mono's AnonymousIdentificationModule gives
    // signed-in users a new anonymous cookie too.
    void Application_PostAuthenticateRequest(object sender, EventArgs e)
    {
        HttpCookie cookie = Request.Cookies[".ASPXANONYMOUS"];
        if (cookie != null)
        {
            cookie.Expires = DateTime.MaxValue;
        }
        else if (Request.IsAuthenticated)
        {
            Response.Cookies.Remove(".ASPXANONYMOUS");
        }
    }

    // a cart and favourites filled before sign-in are added to the signed-in profile
    void Profile_MigrateAnonymous(object sender, ProfileMigrateEventArgs e)
    {
        ProfileCommon anonymous = (ProfileCommon)ProfileBase.Create(e.AnonymousID, false);
        ProfileCommon profile = (ProfileCommon)e.Context.Profile;
        foreach (NorriTo.Model.CartItemInfo item in anonymous.ShoppingCart.CartItems)
        {
            profile.ShoppingCart.Add(item.ItemId, item.Quantity);
        }
        foreach (NorriTo.Model.ItemInfo item in anonymous.FavoriteList.FavoriteItems)
        {
            profile.FavoriteList.Add(item.ItemId);
        }
        profile.Save();
        AnonymousIdentificationModule.ClearAnonymousIdentifier();
    }
</script>
