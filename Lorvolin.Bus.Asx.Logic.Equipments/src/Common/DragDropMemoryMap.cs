using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// Hands a drag between processes (the main application and the live viewers) through the
    /// shared memory "ASM_DragDrop" (SharedMemoryName.DragDropManager), which the main application
    /// creates: the dragged camera's model with its drop effect, or a text (camera text, preset).
    /// Layout: kind (0 empty, 1 model, 2 text), effect, payload length, payload.
    /// </summary>
    public static class DragDropMemoryMap
    {
        private const byte KIND_EMPTY = 0;
        private const byte KIND_MODEL = 1;
        private const byte KIND_TEXT = 2;
        private const int HEADER_SIZE = 9;

        /// <summary>ドラッグ中の機器モデルと効果を書く</summary>
        public static void WriteMemoryMap(EquipmentModel model, DragDropEffects effect)
        {
            byte[] payload;
            using (MemoryStream stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, model);
                payload = stream.ToArray();
            }
            Write(KIND_MODEL, (int)effect, payload);
        }

        /// <summary>テキスト（カメラテキスト、プリセット）を書く</summary>
        public static void WriteMemoryMap(string text)
        {
            Write(KIND_TEXT, (int)DragDropEffects.None, Encoding.UTF8.GetBytes(text ?? string.Empty));
        }

        /// <summary>ドラッグ中の機器モデルと効果を読む（無ければ false）</summary>
        public static bool ReadMemoryMap(out EquipmentModel model, out DragDropEffects effect)
        {
            model = null;
            effect = DragDropEffects.None;
            int storedEffect;
            byte[] payload = Read(KIND_MODEL, out storedEffect);
            if (payload == null)
            {
                return false;
            }
            using (MemoryStream stream = new MemoryStream(payload))
            {
                model = new BinaryFormatter().Deserialize(stream) as EquipmentModel;
            }
            effect = (DragDropEffects)storedEffect;
            return model != null;
        }

        /// <summary>テキストを読む（無ければ text はそのまま）</summary>
        public static void ReadMemoryMap(ref string text)
        {
            int storedEffect;
            byte[] payload = Read(KIND_TEXT, out storedEffect);
            if (payload != null)
            {
                text = Encoding.UTF8.GetString(payload);
            }
        }

        /// <summary>
        /// 待避用モデル: the equipment model of the camera tree item being dragged, kept for the drop
        /// (the console, 017).
        /// </summary>
        public static EquipmentModel DropEqModel { get; set; }

        /// <summary>
        /// 前回ドラッグしたカメラを空にする: the kept model, and the shared memory when it holds a
        /// dragged model (a text such as a preset is left as it is).
        /// </summary>
        public static void ClearCameraMemoryMap()
        {
            DropEqModel = null;
            byte[] data = SharedMemoryManager.ReadMemoryMap(SharedMemoryName.DragDropManager);
            if (data != null && data.Length > 0 && data[0] == KIND_MODEL)
            {
                ClearMemoryMap();
            }
        }

        /// <summary>
        /// ドラッグしたプリセットを空にする: the shared memory when it holds a text (the preset the
        /// 4K main window's preset list took over); a dragged camera model is left as it is.
        /// </summary>
        public static void ClearMemoryMap_Preset()
        {
            byte[] data = SharedMemoryManager.ReadMemoryMap(SharedMemoryName.DragDropManager);
            if (data != null && data.Length > 0 && data[0] == KIND_TEXT)
            {
                ClearMemoryMap();
            }
        }

        /// <summary>空にする</summary>
        public static void ClearMemoryMap()
        {
            SharedMemoryManager.ClearMemoryMap(SharedMemoryName.DragDropManager, HEADER_SIZE);
        }

        private static void Write(byte kind, int effect, byte[] payload)
        {
            byte[] data = new byte[HEADER_SIZE + payload.Length];
            data[0] = kind;
            BitConverter.GetBytes(effect).CopyTo(data, 1);
            BitConverter.GetBytes(payload.Length).CopyTo(data, 5);
            payload.CopyTo(data, HEADER_SIZE);
            SharedMemoryManager.WriteMemoryMap(SharedMemoryName.DragDropManager, data);
        }

        private static byte[] Read(byte kind, out int effect)
        {
            effect = 0;
            byte[] data = SharedMemoryManager.ReadMemoryMap(SharedMemoryName.DragDropManager);
            if (data == null || data.Length < HEADER_SIZE || data[0] != kind)
            {
                return null;
            }
            effect = BitConverter.ToInt32(data, 1);
            int length = BitConverter.ToInt32(data, 5);
            if (length < 0 || HEADER_SIZE + length > data.Length)
            {
                return null;
            }
            byte[] payload = new byte[length];
            Array.Copy(data, HEADER_SIZE, payload, 0, length);
            return payload;
        }
    }
}
