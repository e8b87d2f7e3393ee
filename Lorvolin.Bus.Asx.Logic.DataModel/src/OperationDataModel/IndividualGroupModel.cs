/*
 * Carries one personal group's sequence number as a serializable data object.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// ユーザーの個人グループを保持するクラスです (T_MINDIVIDUAL_GRP)
    /// </summary>
    [Serializable()]
    public class IndividualGroupModel
    {
        public Int32 GroupSeq { get; set; }
    }
}
