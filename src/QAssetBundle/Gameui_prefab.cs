/*
 * Asset bundle and asset names for the game UI prefab.
 */
namespace QAssetBundle
{
    public class Gameui_prefab
    {
        public const string BundleName = "gameui_prefab";
        public const string GAMEUI = "gameui";
    }
}
