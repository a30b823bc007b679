<%@ Application Language="C#" %>
<script runat="server">
    // a cart and favourites filled before sign-in move into the signed-in profile
    void Profile_MigrateAnonymous(object sender, ProfileMigrateEventArgs e)
    {
        ProfileCommon anonymous = (ProfileCommon)ProfileBase.Create(e.AnonymousID, false);
        ProfileCommon profile = (ProfileCommon)e.Context.Profile;
        profile.ShoppingCart = anonymous.ShoppingCart;
        profile.FavoriteList = anonymous.FavoriteList;
        profile.Save();
        AnonymousIdentificationModule.ClearAnonymousIdentifier();
    }
</script>
