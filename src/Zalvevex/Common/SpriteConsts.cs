namespace Zalvevex.Common
{
    // TextMeshPro sprite tags used in texts.
    public static class SpriteConsts
    {
        public static string CoinPrice(int amount)
        {
            return amount + "<sprite name=coin>";
        }
    }
}
