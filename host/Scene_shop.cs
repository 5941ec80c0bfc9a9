// Scene shop: the background with shop_bg_class (the scene's class; a click on it closes the open submenus).
// The shop builds its cells itself (ManagerShop.CreateShopMainMenu, from shop_bg_class.Start): a column of four
// cells at the right edge whose item rows open to the left, and the bought items' pictures in the room.
using static Make;

static class Scene_shop
{
    public static void Build()
    {
        Obj("Main Camera", 0f, 0f, -10f, tag: "MainCamera").Cam(0f);
        Obj("bg_shop", 0f, 0f, 100f).Sprite("Images/Shop/bg_shop", box: true).With<shop_bg_class>();
    }
}
