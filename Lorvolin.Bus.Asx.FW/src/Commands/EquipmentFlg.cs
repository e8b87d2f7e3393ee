/*
 * Three-way equipment usage state: not used (0), used directly (1), or used through a parent
 * equipment (2).
 */
namespace Lorvolin.Bus.Asx.FW.Commands
{
    internal enum EquipmentFlg
    {
        /// <summary>
        /// 機器未使用
        /// </summary>
        NOT_USE_EQUIPMENT = 0,
        /// <summary>
        /// 機器使用
        /// </summary>
        USE_EQUIPMENT = 1,
        /// <summary>
        /// 親機器使用
        /// </summary>
        USE_PARENT_EQUIPMENT = 2
    }
}
