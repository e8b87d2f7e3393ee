/*
 * Parses camera BOOTP packets into device properties. CreateCodeBlock reads the operation code and
 * the code-block total length from the 10-byte header. It then walks the code/length/data blocks
 * that follow, copies each one into memory from ModuleCommon.@new and wraps it in a CodeBlock.
 * AnalyzeDeviceInfo takes that list and the MAC pointer, switches on each block's code and fills
 * the matching property, checking the block's data length before every fixed-size read. ReadString
 * turns text blocks into strings. Blocks with codes the switch does not list are ignored.
 */
using System;
using System.Collections;
using System.Text;

namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
    public partial class DetectedDeviceInfoCamera
    {
        /// <summary>
        /// カメラ BOOTP パケットのヘッダ長（操作コード 2、MAC 6、コードブロック総長 2）
        /// </summary>
        internal const int PACKET_HEADER_SIZE = 10;

        /// <summary>
        /// コードブロックのコード（元のコードに値がないため仮の番号）
        /// </summary>
        internal enum BlockCode : ushort
        {
            ModelName = 1,
            ModelId = 2,
            IpAddr = 3,
            SubnetIpAddr = 4,
            GatewayIpAddr = 5,
            HttpPortNo = 6,
            EnableDhcp = 7,
            EnableAutoIp = 8,
            EnablePublic = 9,
            EnableNetWorkModev4 = 10,
            EnableIPv6 = 11,
            IPv6Address = 12,
            IPv6SetupAuto = 13,
            Condition = 14,
            ErrorInformation = 15,
            CamTitle = 16,
            IntegrateModel = 17,
            DnsMode = 18,
            IpAddr_Rec_Pc = 19,
            SubnetIpAddr_Rec_Pc = 20,
            CamVersion = 21,
            Result = 22,
        }

        /// <summary>IP アドレス変更結果（0:OK）</summary>
        public int ResultChangeIPAddress { get; set; }

        /// <summary>カメラタイトル</summary>
        public string CamTitle { get; set; }

        /// <summary>
        /// パケットの操作コードとコードブロックを取り出す（各ブロックは複製して保持する）
        /// </summary>
        /// <param name="pPacketBuf">パケット（ヘッダのコードブロック総長までを含むこと）</param>
        /// <param name="wOperationCode">操作コード</param>
        /// <param name="codeBlocks">CodeBlock の一覧（ブロックがなければ null）</param>
        internal static unsafe bool CreateCodeBlock(byte* pPacketBuf, ref ushort wOperationCode, ref ArrayList codeBlocks)
        {
            // The operation code is the first two bytes and the total block length sits at offset
            // 8, after the 6-byte MAC. Both are read in the machine's native byte order.
            wOperationCode = *(ushort*)pPacketBuf;
            int nTotal = *(ushort*)(pPacketBuf + 8);
            byte* pBlock = pPacketBuf + PACKET_HEADER_SIZE;
            ArrayList blocks = new ArrayList();
            int nPos = 0;
            // Each block needs at least its 4-byte code and length fields. For example, with
            // nTotal 14 and two blocks of data length 4 and 2, nLen is 8 and then 6, nPos goes 0,
            // 8, 14, and the loop stops because 18 > 14.
            while (nPos + 4 <= nTotal)
            {
                int nLen = 4 + *(ushort*)(pBlock + nPos + 2);
                // A block whose declared length runs past nTotal ends the walk, and the blocks
                // already copied are kept.
                if (nPos + nLen > nTotal)
                {
                    break;
                }
                // Each block gets its own copy, so the CodeBlock list does not point into
                // pPacketBuf and the packet buffer can be reused after this returns.
                byte* pCopy = (byte*)ModuleCommon.@new((uint)nLen);
                for (int i = 0; i < nLen; i++)
                {
                    pCopy[i] = pBlock[nPos + i];
                }
                blocks.Add(new CodeBlock((TagBootpCameraPacketCodeBlock*)pCopy, (ushort)nLen));
                nPos += nLen;
            }
            // An empty list becomes null, so when no complete block is found the caller gets false
            // together with a null list.
            codeBlocks = (0 < blocks.Count) ? blocks : null;
            return null != codeBlocks;
        }

        /// <summary>
        /// コードブロックから装置情報を設定する
        /// </summary>
        protected unsafe bool AnalyzeDeviceInfo(byte* pMacAddr, ArrayList codeBlocks)
        {
            // The MAC is copied out of the packet, so MacAddr stays valid after the buffer behind
            // pMacAddr is reused.
            byte[] mac = new byte[(int)eMaxSize.MACAddressLength];
            for (int i = 0; i < mac.Length; i++)
            {
                mac[i] = pMacAddr[i];
            }
            MacAddr = mac;

            // codeBlocks must not be null here, which holds when it comes from CreateCodeBlock
            // returning true.
            foreach (CodeBlock block in codeBlocks)
            {
                byte* p = block.Data;
                int nLen = block.DataLen;
                // A later block with the same code overwrites the earlier value. ModelName can be
                // set by both ModelName and ModelId blocks, and whichever comes last wins.
                switch ((BlockCode)block.Code)
                {
                    case BlockCode.ModelName: ModelName = ReadString(p, nLen, Encoding.ASCII); break;
                    case BlockCode.ModelId:
                        // The first data byte is used as a CameraModels key, looked up only after
                        // Initialize() succeeds. An unknown id leaves ModelName as it was.
                        if (1 <= nLen && Initialize() && m_wordModelNameTable.ContainsKey((CameraModels)p[0]))
                        {
                            ModelName = m_wordModelNameTable[(CameraModels)p[0]];
                        }
                        break;
                    // Address-like values are read as a 4-byte native int straight from the block.
                    // A block that is too short leaves the property unchanged.
                    case BlockCode.IpAddr: if (4 <= nLen) IpAddr = *(int*)p; break;
                    case BlockCode.SubnetIpAddr: if (4 <= nLen) SubnetIpAddr = *(int*)p; break;
                    case BlockCode.GatewayIpAddr: if (4 <= nLen) GatewayIpAddr = *(int*)p; break;
                    case BlockCode.HttpPortNo: if (2 <= nLen) HttpPortNo = *(ushort*)p; break;
                    // Any non-zero first byte counts as true.
                    case BlockCode.EnableDhcp: if (1 <= nLen) EnableDhcp = 0 != p[0]; break;
                    case BlockCode.EnableAutoIp: if (1 <= nLen) EnableAutoIp = 0 != p[0]; break;
                    case BlockCode.EnablePublic: if (1 <= nLen) EnablePublic = 0 != p[0]; break;
                    case BlockCode.EnableNetWorkModev4: if (1 <= nLen) EnableNetWorkModev4 = 0 != p[0]; break;
                    case BlockCode.EnableIPv6: if (1 <= nLen) EnableIPv6 = 0 != p[0]; break;
                    case BlockCode.IPv6Address:
                        // The block needs at least eMaxSize.IPv6AddrLength bytes. Only that many
                        // are copied and any extra bytes are ignored.
                        if ((int)eMaxSize.IPv6AddrLength <= nLen)
                        {
                            byte[] v6 = new byte[(int)eMaxSize.IPv6AddrLength];
                            for (int i = 0; i < v6.Length; i++) v6[i] = p[i];
                            IPv6Address = v6;
                        }
                        break;
                    case BlockCode.IPv6SetupAuto: if (1 <= nLen) IPv6SetupAuto = 0 != p[0]; break;
                    case BlockCode.Condition: if (2 <= nLen) Condition = (eCondition)(*(ushort*)p); break;
                    case BlockCode.ErrorInformation: if (2 <= nLen) ErrorInformation = (eErrorInformation)(*(ushort*)p); break;
                    // The title is decoded as UTF-8, while the model name and version are decoded
                    // as ASCII.
                    case BlockCode.CamTitle: CamTitle = ReadString(p, nLen, Encoding.UTF8); break;
                    case BlockCode.IntegrateModel: if (4 <= nLen) IntegrateModel = *(int*)p; break;
                    case BlockCode.DnsMode: if (4 <= nLen) DnsMode = *(int*)p; break;
                    case BlockCode.IpAddr_Rec_Pc: if (4 <= nLen) IpAddr_Rec_Pc = *(int*)p; break;
                    case BlockCode.SubnetIpAddr_Rec_Pc: if (4 <= nLen) SubnetIpAddr_Rec_Pc = *(int*)p; break;
                    case BlockCode.CamVersion: CamVersion = ReadString(p, nLen, Encoding.ASCII); break;
                    // Only the first byte of the block is kept, so the result ranges from 0 to
                    // 255.
                    case BlockCode.Result: if (1 <= nLen) ResultChangeIPAddress = p[0]; break;
                }
            }
            // Blocks that are too short or unknown never cause a failure, so this method always
            // ends in success.
            m_RetValue = true;
            return true;
        }

        /// <summary>
        /// Reads up to the first NUL byte or nLen bytes, whichever comes first. For example, nLen 6
        /// with the bytes 'A','B',0,'C' gives "AB". A block with no NUL decodes all nLen bytes, and
        /// nLen 0 gives an empty string.
        /// </summary>
        private static unsafe string ReadString(byte* p, int nLen, Encoding encoding)
        {
            int n = 0;
            while (n < nLen && 0 != p[n])
            {
                n++;
            }
            return new string((sbyte*)p, 0, n, encoding);
        }
    }
}
