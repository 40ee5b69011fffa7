/*
 * Defines value-type records for monitor-response items. ST_ITEM_SMR holds either a named item
 * with its monitor response command or a display definition (item number, offset, kind, divisor).
 * ST_CIRCUIT_ITEM pairs one such item with a change command, and ST_BASE_INFO groups an array of
 * circuit items under one monitor command.
 */
using System.Windows.Forms;

namespace TelroZo.UserCtrl
{
    public static partial class UserCtrlA428SWJ2PW1R_Base_Table
    {
        /// <summary>
        /// 項目モニタ応答：項目
        /// </summary>
        public struct ST_ITEM_SMR
        {
            public string strItem;              // 項目
            public ushort ushSetMonitorResponse;// 設定項項目モニタ応答コマンド

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="a_strItem">項目</param>
            /// <param name="a_ushSetMonitorResponse">設定項項目モニタ応答コマンド</param>
            public ST_ITEM_SMR(string a_strItem, ushort a_ushSetMonitorResponse)
            {
                this.strItem = a_strItem;
                this.ushSetMonitorResponse = a_ushSetMonitorResponse;
                // The name-and-command constructor leaves the display definition neutral: number,
                // offset and kind become 0 and the divisor becomes 1, whereas default(ST_ITEM_SMR)
                // leaves the divisor at 0.
                this.ushItemNo = 0;
                this.ushOffset = 0;
                this.ushKind = 0;
                this.ushScale = 1;
            }

            public ushort ushItemNo;                // 設定項目番号
            public ushort ushOffset;                // 表示値のオフセット
            public ushort ushKind;                  // 種別(SMR_KIND_*)
            public ushort ushScale;                 // 表示値の除数

            /// <summary>
            /// コンストラクタ(設定項目の表示定義)
            /// </summary>
            /// <param name="a_ushItemNo">設定項目番号</param>
            /// <param name="a_ushOffset">表示値のオフセット</param>
            /// <param name="a_ushKind">種別</param>
            /// <param name="a_ushScale">表示値の除数</param>
            public ST_ITEM_SMR(ushort a_ushItemNo, ushort a_ushOffset, ushort a_ushKind, ushort a_ushScale)
            {
                // The display-definition constructor sets the name to an empty string and the
                // response command to 0, so such an instance carries only the four display fields.
                this.strItem = "";
                this.ushSetMonitorResponse = 0;
                this.ushItemNo = a_ushItemNo;
                this.ushOffset = a_ushOffset;
                this.ushKind = a_ushKind;
                this.ushScale = a_ushScale;
            }
        }

        /// <summary>
        /// 回路項目情報
        /// </summary>
        public struct ST_CIRCUIT_ITEM
        {
            public ST_ITEM_SMR stItem;                      // 理項目モニタ応答
            public ushort ushSetChangeCommand;              // 設定項目変更コマンド

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="a_stItem">監視項目</param>
            /// <param name="a_ushSetChangeCommand">設定項目変更コマンド</param>
            public ST_CIRCUIT_ITEM(ST_ITEM_SMR a_stItem, ushort a_ushSetChangeCommand)
            {
                // ST_ITEM_SMR is a struct, so the item is copied in, and later changes to the
                // caller's variable do not reach this field.
                this.stItem = a_stItem;
                this.ushSetChangeCommand = a_ushSetChangeCommand;
            }
        }

        /// <summary>
        /// 命令基本情報
        /// </summary>
        public struct ST_BASE_INFO
        {
            public ushort ushSetMonitorCommand;                     // 退避モニタ応答コマンド
            public ST_CIRCUIT_ITEM[] items;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public ST_BASE_INFO(ushort a_ushSetMonitorCommand, ST_CIRCUIT_ITEM[] a_items)
            {
                this.ushSetMonitorCommand = a_ushSetMonitorCommand;
                // Arrays are reference types, so the caller and this struct share the same array;
                // a default ST_BASE_INFO has items set to null.
                this.items = a_items;
            }
        }
    }
}
