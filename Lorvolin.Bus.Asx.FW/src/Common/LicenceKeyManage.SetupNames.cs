using System.Collections.Generic;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// LicenceKeyManageクラス（設定アプリケーションの名称）
    /// </summary>
    /// <remarks>
    /// The setup application's licence screens (011 MiddleItemLicenceRegist) name the codes the
    /// methods of this class return and take; these are those names for the same values.
    /// </remarks>
    public partial class LicenceKeyManage
    {
        /// <summary>CheckRegistKeyCombinationMain の結果</summary>
        public enum RegistKeyState
        {
            /// <summary>登録ライセンスエラー（0）</summary>
            RegistrationImpossible = 0,
            /// <summary>組み合わせOK（1）</summary>
            RegistrationPossible = 1,
            /// <summary>組み合わせOK、有効なオプションキーを解除（2）</summary>
            PresentationApproval = 2,
            /// <summary>キャンセル（-1）</summary>
            InputError = -1,
            /// <summary>重複または組み合わせエラー（-3）</summary>
            ModelError = -3,
            /// <summary>製品バージョン違い（この版の判定は返さない）</summary>
            DifferentVersionInputError = -2,
        }

        /// <summary>CheckRegistKeyCombinationOption の結果</summary>
        public enum RegistrkeyOptionResult
        {
            /// <summary>組み合わせOK（0）</summary>
            Ok = 0,
            /// <summary>本体との組み合わせエラー（3）</summary>
            ProductError = 3,
            /// <summary>本体との組み合わせエラー、機種 0x211（5）</summary>
            DestinationMainproductError = 5,
            /// <summary>カテゴリ3本体ライセンスとの組み合わせエラー（6）</summary>
            MainProductError = 6,
        }

        /// <summary>登録キー情報の種別（CreateRegistry / DeleteRegistry の select、AddRegistKeyInfo の種別）</summary>
        public enum RegistkeyInfoAttribute
        {
            /// <summary>本体（製品版）</summary>
            Main = RegistSetting.MainRetail,
            /// <summary>本体（体験版）</summary>
            Demo = RegistSetting.MainDemo,
            /// <summary>オプション（製品版）</summary>
            MainCategoryOption = RegistSetting.OptionRetail,
            /// <summary>オプション（体験版）</summary>
            DemoCategoryOption = RegistSetting.OptionDemo,
            /// <summary>作業中一覧の本体</summary>
            Workingfile = 0,
            /// <summary>作業中一覧のオプション</summary>
            Workingfilecategoryoption = 1,
        }

        /// <summary>登録キー情報の変更区分（AddRegistKeyInfo）</summary>
        public enum RegistkeyInfoModificationDivision
        {
            /// <summary>新規</summary>
            Newly = 0,
        }

        /// <summary>登録キーのカテゴリ（RegistKeyInfo の Category）</summary>
        public enum ProductLicenceCategory
        {
            Retail = Category.Retail,
            Demo = Category.Demo,
            /// <summary>オプション（この版のキーには無い区分）</summary>
            Option = -1,
        }

        /// <summary>製品コード（地域共通、この版に登録キーは無い）</summary>
        public enum RetailModelCodeCommon
        {
            FishEye = -1,
        }

        /// <summary>
        /// オプションの登録キー情報を一覧から削除する
        /// </summary>
        public void DeleteRegistKeyInfoOption(RegistKeyInfoOption info, int type)
        {
            _lRegistKeyInfoOption.Remove(info);
        }
    }
}
