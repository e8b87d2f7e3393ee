using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// 登録済みカメラのカタログ名（表示用・基本）
    /// </summary>
    [Serializable]
    public class CatalogNameModel
    {
        /// <summary>表示用カタログ名</summary>
        public string DispCatalogName { get; set; }

        /// <summary>基本カタログ名</summary>
        public string BaseCatalogName { get; set; }
    }
}
