/*
 * Wraps named memory-mapped files that several processes use to share bytes and a serialized
 * Hashtable. An instance creates or opens a map under a SharedMemoryName and holds it, which keeps
 * that name available until Dispose. The static methods open the map by name on each call, so they
 * work only while some holder keeps it alive. All reads and writes start at offset 0 of a fresh
 * view. The byte methods log failures and swallow them. The Hashtable methods let exceptions
 * propagate, and their block must first be set up by ClearMemoryMapHashtable.
 */
using System;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Collections;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// The single field is the map this instance owns. The static methods never touch it and always
    /// reopen the map by name.
    /// </summary>
    public class SharedMemoryManager : IDisposable
    {
        /// <summary>
        /// メモリ確保
        /// </summary>
        private MemoryMappedFile _writeMemoryMap;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private SharedMemoryManager()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mapName"></param>
        /// <param name="size"></param>
        public SharedMemoryManager(SharedMemoryName mapName, long size)
        {
            // CreateNew throws if a map with this name already exists. Use the other constructor
            // to attach to an existing map.
            _writeMemoryMap = System.IO.MemoryMappedFiles.MemoryMappedFile.CreateNew(mapName.DisplayName(), size);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mapName"></param>
        /// <param name="size"></param>
        /// <param name="fileAccess"></param>
        /// <param name="fileOptions"></param>
        /// <param name="fileSecurity"></param>
        /// <param name="handle"></param>
        public SharedMemoryManager(SharedMemoryName mapName, long size,
            MemoryMappedFileAccess fileAccess, MemoryMappedFileOptions fileOptions,
            MemoryMappedFileSecurity fileSecurity, HandleInheritability handle)
        {
            // CreateOrOpen attaches to an existing map of this name instead of failing. Size,
            // options and security take effect only when it has to create the map.
            _writeMemoryMap = System.IO.MemoryMappedFiles.MemoryMappedFile.CreateOrOpen(mapName.DisplayName(), size,
                fileAccess, fileOptions,
                fileSecurity, handle);

        }

        /// <summary>
        /// MemoryMapファイルにデータをバイト配列で書く
        /// </summary>
        /// <param name="mapName"></param>
        /// <param name="date"></param>
        public static void WriteMemoryMap(SharedMemoryName mapName, byte[] date)
        {
            try
            {
                // OpenExisting succeeds only while some process holds the named map. Otherwise it
                // throws FileNotFoundException, which is logged at Debug level.
                using (MemoryMappedFile mappedFile = System.IO.MemoryMappedFiles.MemoryMappedFile.OpenExisting(mapName.DisplayName()))
                {
                    using (MemoryMappedViewStream stream = mappedFile.CreateViewStream())
                    {
                        BinaryWriter writer = new BinaryWriter(stream);
                        // Only date.Length bytes are written, starting at offset 0, and the bytes
                        // after them keep their older content. For example, writing 10 bytes and
                        // then 4 leaves bytes 4 to 9 from the first write. Data larger than the
                        // view throws and is logged as Error.
                        writer.Write(date);
                    }
                }
            }
            catch (System.IO.FileNotFoundException)
            {
                //Application terminated
                Log(APLog.LogLevel.Debug, "WriteMemoryMap() Error name=" + mapName.DisplayName() + " Dispose済み");
            }
            catch (Exception e)
            {
                Log(APLog.LogLevel.Error, "WriteMemoryMap() Error name=" + mapName.DisplayName() + " ex=" + e.Message + ", StackTrace=" + e.StackTrace);
            }
        }
        /// <summary>
        /// MemoryMapファイルにデータをバイト配列で書く
        /// </summary>
        /// <param name="mapName"></param>
        /// <param name="date"></param>
        public static void WriteMemoryMap(SharedMemoryName mapName, byte[] date, int index, int count)
        {
            try
            {
                using (MemoryMappedFile mappedFile = System.IO.MemoryMappedFiles.MemoryMappedFile.OpenExisting(mapName.DisplayName()))
                {
                    using (MemoryMappedViewStream stream = mappedFile.CreateViewStream())
                    {
                        BinaryWriter writer = new BinaryWriter(stream);
                        // The count bytes starting at date[index] land at offset 0 of the view,
                        // not at offset index. For example, index 8 and count 4 write date[8]
                        // through date[11] to bytes 0 to 3.
                        writer.Write(date, index, count);
                    }
                }
            }
            catch (System.IO.FileNotFoundException)
            {
                //Application terminated
                Log(APLog.LogLevel.Debug, "WriteMemoryMap() Error name=" + mapName.DisplayName() + " Dispose済み");
            }
            catch (Exception e)
            {
                Log(APLog.LogLevel.Error, "WriteMemoryMap() Error name=" + mapName.DisplayName() + " ex=" + e.Message + ", StackTrace=" + e.StackTrace);
            }
        }

        /// <summary>
        /// MemoryMapファイルからデータをバイト配列で読む
        /// </summary>
        /// <param name="mapName">ファイル名</param>
        /// <returns></returns>
        public static byte[] ReadMemoryMap(SharedMemoryName mapName)
        {
            byte[] buffer = null;
            try
            {
                using (MemoryMappedFile mappedFile = System.IO.MemoryMappedFiles.MemoryMappedFile.OpenExisting(mapName.DisplayName()))
                {
                    using (MemoryMappedViewStream stream = mappedFile.CreateViewStream())
                    {
                        BinaryReader read = new BinaryReader(stream);
                        // This reads the whole view length, not only what was last written. The
                        // caller has to know how many leading bytes are meaningful.
                        buffer = read.ReadBytes((int)stream.Length);
                    }
                }

                return buffer;
            }
            catch (System.IO.FileNotFoundException)
            {
                //Application terminated
                Log(APLog.LogLevel.Debug, "ReadMemoryMap() Error name=" + mapName.DisplayName() + " Dispose済み");
                // On any failure the buffer is still null, so callers must check for null.
                return buffer;
            }
            catch (Exception e)
            {
                Log(APLog.LogLevel.Error, "ReadMemoryMap() Error name=" + mapName.DisplayName() + " ex=" + e.Message + ", StackTrace=" + e.StackTrace);
                return buffer;
            }
        }

        /// <summary>
        /// MemoryMapファイルに空文字を書いて初期化する
        /// </summary>
        /// <param name="mapName"></param>
        /// <param name="size"></param>
        public static void ClearMemoryMap(SharedMemoryName mapName, int size)
        {
            try
            {
                using (MemoryMappedFile mappedFile = System.IO.MemoryMappedFiles.MemoryMappedFile.OpenExisting(mapName.DisplayName()))
                {
                    using (MemoryMappedViewStream stream = mappedFile.CreateViewStream())
                    {
                        BinaryWriter writer = new BinaryWriter(stream);
                        // Writes size zero bytes from offset 0. A size larger than the view, or a
                        // negative size, throws and is logged as Error.
                        byte[] writebyte = new byte[size];
                        writer.Write(writebyte);
                    }
                }
            }
            catch (System.IO.FileNotFoundException)
            {
                //Application terminated
                Log(APLog.LogLevel.Debug, "ClearMemoryMap() Error name=" + mapName.DisplayName() + " Dispose済み");
            }
            catch (Exception e)
            {
                Log(APLog.LogLevel.Error, "ClearMemoryMap() Error name=" + mapName.DisplayName() + " ex=" + e.Message + ", StackTrace=" + e.StackTrace);
            }
        }

        /// <summary>
        /// Hashtableを空で初期化する
        /// </summary>
        /// <param name="mapName"></param>
        public static void ClearMemoryMapHashtable(SharedMemoryName mapName)
        {
            // There is no catch here, so a missing map surfaces to the caller as
            // FileNotFoundException.
            MemoryMappedViewStream stream = null;
            stream = MemoryMappedFile.OpenExisting(mapName.DisplayName()).CreateViewStream();
            stream.Position = 0;
            // Every byte of the view is scanned. Any nonzero byte means the block already holds
            // something, and the method returns without writing. Only an all-zero block receives
            // the empty table, so repeated calls keep a table that is already stored.
            for (int i = 0; i < stream.Capacity; i++)
            {
                if (stream.ReadByte() != (byte)0)
                {
                    return;
                }
            }

            // The scan left the position at the end, so it must rewind before Serialize.
            stream.Position = 0;
            BinaryFormatter formatter = new BinaryFormatter();
            // A plain Hashtable: Mono can't serialize the synchronized wrapper (PlatformNotSupportedException),
            // and the readers cast what they read back to Hashtable.
            Hashtable hashTable = new Hashtable();
            formatter.Serialize(stream, hashTable);
        }

        /// <summary>
        /// Hashtableへの書き込み
        /// </summary>
        /// <param name="mapName"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public static void AddMemoryMapHashtable(SharedMemoryName mapName, string key, string value)
        {
            MemoryMappedViewStream stream = null;
            try
            {
                // Deserialize reads from offset 0. The block must therefore already hold a table
                // written by ClearMemoryMapHashtable or by this method; an all-zero block cannot
                // be deserialized.
                stream = MemoryMappedFile.OpenExisting(mapName.DisplayName(), MemoryMappedFileRights.FullControl).CreateViewStream();
                BinaryFormatter formatter = new BinaryFormatter();
                // The binder lets only Hashtable types be deserialized from the shared block.
                formatter.Binder = new HashtableBinder();
                Hashtable hashTable = (Hashtable)formatter.Deserialize(stream);

                // When the key is already present, nothing is written and the stored value stays
                // unchanged.
                if (!hashTable.Contains(key))
                {
                    hashTable.Add(key, value);
                    stream.Position = 0;
                    // The whole view is zeroed before the rewrite so that no bytes of the previous
                    // serialization remain past the new end. If the grown table no longer fits,
                    // Serialize throws after this zeroing and the block stays all zero.
                    for (int i = 0; i < stream.Capacity; i++)
                    {
                        stream.WriteByte(0);
                    }
                    stream.Position = 0;
                    formatter.Serialize(stream, hashTable);
                }
            }
            finally
            {
                //close
                if (stream != null)
                {
                    // The view is closed in finally, so it is also closed when deserialization or
                    // the rewrite throws; the exception still reaches the caller.
                    stream.Close();
                }
            }
        }

        /// <summary>
        /// Hashtableに指定したキーがあるかどうか
        /// </summary>
        /// <param name="mapName"></param>
        /// <param name="key"></param>
        /// <returns>ある(True)、ない(False)</returns>
        public static bool MemoryMapHashtableContains(SharedMemoryName mapName, string key)
        {
            MemoryMappedViewStream stream = null;
            try
            {
                stream = MemoryMappedFile.OpenExisting(mapName.DisplayName(), MemoryMappedFileRights.FullControl).CreateViewStream();
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Binder = new HashtableBinder();

                // The lookup uses Hashtable.Contains with default string equality, so the key
                // match is exact and case-sensitive.
                Hashtable hashTable = (Hashtable)formatter.Deserialize(stream);

                if (hashTable.Contains(key))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            finally
            {
                //close
                if (stream != null)
                {
                    stream.Close();
                }
            }
        }

        /// <summary>
        /// ログを出力する
        /// </summary>
        /// <param name="level">ログレベル</param>
        /// <param name="msg">ログの本文</param>
        private static void Log(APLog.LogLevel level, string msg = "")
        {
            // Every message gets a fixed category and prefix, so all output from this class can be
            // found together.
            APLog.Print("Equipments.Common", level, "SharedMemoryManager() " + msg);
        }

        //IDisposable実装
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the disposing path releases the map. The field is set to null so that a second
        /// Dispose does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_writeMemoryMap != null)
                {
                    _writeMemoryMap.Dispose();
                    _writeMemoryMap = null;
                }
            }
        }

        /// <summary>
        /// 逆シリアル化を許可する型をHashtableに限定する
        /// </summary>
        private sealed class HashtableBinder : SerializationBinder
        {
            /// <summary>
            /// Returning null lets BinaryFormatter resolve the type itself. That is allowed only
            /// for Hashtable and for type names that start with Hashtable's full name followed by
            /// '+'. Any other type name throws SerializationException and aborts the Deserialize
            /// call.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                string hashtableName = typeof(Hashtable).FullName;
                if (typeName == hashtableName || (typeName != null && typeName.StartsWith(hashtableName + "+", StringComparison.Ordinal)))
                {
                    return null;
                }
                throw new SerializationException("許可されていない型:" + typeName);
            }
        }
    }
}
