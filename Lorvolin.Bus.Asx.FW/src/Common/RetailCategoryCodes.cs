namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// 登録キーのカテゴリ（RegistKeyInfo の Category、コンソール 017 のバージョン画面の名称）：永久版、
    /// ASR500 専用版（永久）、デモ版。No key of this edition is a converted retail key (never matched).
    /// </summary>
    public enum RetailCategoryCode
    {
        RetailLiveCategory = LicenceKeyManage.Category.Retail,
        RetailConvertedCategory = LicenceKeyManage.Category.OnlyForASR500,
        DemoCategory = LicenceKeyManage.Category.Demo,
        ConvertRetailCategory = -1,
    }

    /// <summary>
    /// 本体ライセンスのソフトカテゴリ（コンソール 017 のバージョン画面の名称）：ASM300（中国向けを含む）と縮小版 ASM30
    /// </summary>
    public enum RetailSoftCategoryCode
    {
        RetailLiveCategory = LicenceKeyManage.SoftCategory.Asm300,
        RetailConvertedCategory = LicenceKeyManage.SoftCategory.Asm300CH,
        HeatMapCategory = LicenceKeyManage.SoftCategory.Asm30,
    }

    /// <summary>
    /// 本体ライセンスの仕向先（コンソール 017 のバージョン画面の名称）：アジアは中国向け
    /// </summary>
    public enum RetailDestinationCategoryCode
    {
        Asia = LicenceKeyManage.Destinations.China,
    }
}
