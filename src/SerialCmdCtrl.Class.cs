using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LanreVel
{
    /// <summary>
    /// シリアルコマンドクラス
    /// </summary>
    internal class SerialCmdCtrl
    {
        internal Form ParentForm { get; set; }

        /// <summary>
        /// These strings are sent as plain ASCII lines, not as checksummed frames, to switch the
        /// device into clone or adjust mode. The CMD_RET strings are the text replies expected
        /// back.
        /// </summary>
        internal const string CMD_SND_CLONE            = "bincln\r\n";
        internal const string CMD_RET_CLONE            = "Change Clone Mode";
        internal const string CMD_SND_ADJ              = "binadj\r\n";
        internal const string CMD_RET_ADJ              = "Change Adjust Mode";
        /// <summary>
        /// Every binary frame, in either direction, starts with this byte at offset SCmdBase.STX.
        /// </summary>
        internal const byte   CMD_STX                  = 0xF0;
        internal const UInt16 FLASH_ADDR_START         = 0x8000;
        internal const UInt16 E2P_CONDITION_ADDR       = 0x07CE;
        internal const UInt16 E2P_CONDITION_START      = 0xFFFF;
        /// <summary>
        /// The start and end values are 16-bit markers. They are meant for the word at
        /// E2P_CONDITION_ADDR in EEPROM.
        /// </summary>
        internal const UInt16 E2P_CONDITION_END        = 0xA55A;

        private const byte PRGBIN_MSK_RTN          = 0x80;

        internal const byte   CMD_MODE_END             = 0x55;
        /// <summary>
        /// The device sends this reply as ASCII text, not as a binary frame. The stored value is
        /// the two bytes that remain once the leading 'U' is removed.
        /// </summary>
        internal const UInt16 CMD_MODE_CHG_RET         = 0x7766; //CMD_MODE_END + STATUS OKはアスキーコードで返ってくるため、ASCII(Uを消去)した物をテーブルに設定
        /// <summary>
        /// Builds a frame laid out as STX, command, length, payload and then a one-byte checksum,
        /// so the result is always four bytes longer than data. The payload is copied, not
        /// referenced, so changing data after the call does not change the frame.
        /// </summary>
        internal static byte[] GetSendCMD(SirialSendCMD cmd,ref byte[] data)
        {
            byte[] sendData = new byte[data.Length + 4];
            byte summ = 0;
            sendData[(int)SCmdBase.STX] = CMD_STX;
            sendData[(int)SCmdBase.CMD] = (byte)cmd;
            // Convert.ToByte throws OverflowException when the payload is longer than 255 bytes.
            // The length field is one byte, so a single frame can never carry more than that.
            sendData[(int)SCmdBase.LNG] = (byte)(Convert.ToByte(data.Length));

            int len = data.Length;
            // The payload starts at SCmdBase.DATA, which is offset 3, right after the three header
            // bytes. An empty array is allowed and gives a frame with no payload.
            Array.Copy(data, 0, sendData, (int)SCmdBase.DATA, len);
            // From here on len is the index of the checksum byte, which is payload length plus 3.
            // For a 2-byte payload it is 5, in a 6-byte frame.
            len += (int)SCmdBase.DATA;

            // The checksum covers STX, command, length and every payload byte, and nothing else.
            // It is the low 8 bits of their sum, because byte addition in C# wraps silently here.
            // For example, STX 0xF0 plus command 0x3A plus length 0x01 plus payload 0x02 is 0x12D,
            // which is stored as 0x2D.
            for (int loop = 0; loop < len; loop++)
            {
                summ += sendData[loop];
            }
            sendData[len] = summ;

            return sendData;
        }

        /// <summary>
        /// Builds the frame for a command with no payload: STX, command, a zero length byte and the
        /// checksum. It gives the same bytes as the other overload called with an empty array.
        /// </summary>
        internal static byte[] GetSendCMD(SirialSendCMD cmd)
        {
            byte summ = 0;
            // The last byte is only a placeholder. It is overwritten by the checksum below and is
            // not included in the sum.
            byte[] sendData   = new byte[] { CMD_STX, (byte)cmd,0x00,0x00};
            // The sum covers only the first three bytes. With the length at zero it is STX plus
            // the command; for RESET that is 0xF0 plus 0x3E, which is 0x12E, stored as 0x2E.
            for (int loop = 0; loop < 3; loop++)
            {
                summ += sendData[loop];
            }
            sendData[3] = summ;
            return sendData;
        }

        /// <summary>
        /// コマンド基本構成
        /// </summary>
        internal enum SCmdBase : byte
        {
            /// <summary>
            /// STX
            /// </summary>
            STX = 0,
            /// <summary>
            /// コマンド
            /// </summary>
            CMD = 1,
            /// <summary>
            /// データ長
            /// </summary>
            LNG = 2,
            /// <summary>
            /// データ
            /// </summary>
            DATA = 3,
        }

        /// <summary>
        /// These are the command codes placed at frame offset 1. Any code added here that expects a
        /// reply also needs an entry in SCmdRetTable.
        /// </summary>
        internal enum SirialSendCMD : byte
        {
            /// <summary>
            /// PTT
            /// </summary>
            PTT                 = 0x32,
            /// <summary>
            /// 調整項目読込
            /// </summary>
            RADJ                    = 0x37,
            /// <summary>
            /// 調整項目書込
            /// </summary>
            WADJ                    = 0x38,
            /// <summary>
            /// 調整項目読込
            /// </summary>
            RAD                     = 0x39,
            /// <summary>
            /// チャンネル変更
            /// </summary>
            CHCHG                   = 0x3A,
            /// <summary>
            /// 再起動
            /// </summary>
            RESET                   = 0x3E,
            /// <summary>
            /// 調整データ保存
            /// </summary>
            SAVEADJ                 = 0x54,
            /// <summary>
            /// EEP情報読込
            /// </summary>
            RE2P                    = 0x58,
            /// <summary>
            /// EEP情報書込
            /// </summary>
            WE2P                    = 0x59,
            /// <summary>
            /// FLASH情報読込
            /// </summary>
            RDF                     = 0x5A,
            /// <summary>
            /// FLASH情報書込
            /// </summary>
            WDF                     = 0x5B,
            /// <summary>
            /// EEP情報書込1バイト
            /// </summary>
            WE2P1                   = 0x5D,
            /// <summary>
            /// モード変更
            /// </summary>
            CHGMD                   = 0x5F,
            /// <summary>
            /// データ消去指示
            /// </summary>
            CLRDT                   = 0x62,
            /// <summary>
            /// EEP情報書込アドレスインクリメント
            /// </summary>
            WE2PA                   = 0x64,
            /// <summary>
            /// FLASH情報読込アドレスインクリメント
            /// </summary>
            RDFA                    = 0x65,
            /// <summary>
            /// FLASH情報書込アドレスインクリメント
            /// </summary>
            WDFA                    = 0x66,
        }

        /// <summary>
        /// These are the codes found at offset 1 of frames received from the device. The values do
        /// not line up one-to-one with the send codes.
        /// </summary>
        internal enum SirialReciveCMD : byte
        {
            /// <summary>
            /// ACKNAK
            /// </summary>
            ACKNAK        = 0xD7,
            /// <summary>
            /// 調整項目
            /// </summary>
            RADJ          = 0xB7,
            /// <summary>
            /// AD値取得
            /// </summary>
            RAD           = 0xB9,
            /// <summary>
            /// EEP情報
            /// </summary>
            RE2P          = 0xD8,
            /// <summary>
            /// FLASH情報
            /// </summary>
            RDF           = 0xDA,
            /// <summary>
            /// モード変更
            /// </summary>
            CHGMD         = 0x66,
            /// <summary>
            /// FLASH情報アドレスインクリメント
            /// </summary>
            RDFA          = 0xE5,
            /// <summary>
            /// EEP情報書込応答
            /// </summary>
            CMD_E2PWRR    = 0xD9,
            /// <summary>
            /// FLASH情報書込応答
            /// </summary>
            CMD_FLWRR     = 0xDB,
            /// <summary>
            /// ページ書込応答
            /// </summary>
            CMD_PAGERR    = 0xDC,
        }

        /// <summary>
        /// ACKNAK受信データ
        /// </summary>
        internal enum SCmdRecvACKNAK : byte
        {
            /// <summary>
            /// 送信コマンド
            /// </summary>
            RCMD = 3,
            /// <summary>
            /// ステータス
            /// </summary>
            STATUS = 4,
            /// <summary>
            /// チェックサム
            /// </summary>
            CC = 5
        }

        /// <summary>
        /// ACKNAKステータス
        /// </summary>
        internal enum SCmdRecvACKNAKStatus : byte
        {
            /// <summary>
            /// NAK
            /// </summary>
            NAK=0,
            /// <summary>
            /// ACK
            /// </summary>
            ACK=1,
        }

        /// <summary>
        /// 調整項目受信データ
        /// </summary>
        internal enum SCmdRecvRADJ : byte
        {
            /// <summary>
            /// 調整項目
            /// </summary>
            ITEM = 3,
            /// <summary>
            /// 受信値0
            /// </summary>
            VALUE0 = 4,
            /// <summary>
            /// 受信値1
            /// </summary>
            VALUE1 = 5,
            /// <summary>
            /// チェックサム
            /// </summary>
            CC = 6
        }

        /// <summary>
        /// 特殊メニュー受信データ
        /// </summary>
        internal enum SCmdRecvRE2P : byte
        {
            /// <summary>
            /// アドレスH
            /// </summary>
            ADDRESS_H = 3,
            /// <summary>
            /// アドレスL
            /// </summary>
            ADDRESS_L = 4,
            /// <summary>
            /// 受信値0
            /// </summary>
            VALUE0 = 5,
            /// <summary>
            /// 受信値15
            /// </summary>
            VALUE15 = 20,
            /// <summary>
            /// チェックサム
            /// </summary>
            CC = 21
        }

        /// <summary>
        /// 特殊メニュー受信データ
        /// </summary>
        internal enum SCmdRecvRE2P1 : byte
        {
            /// <summary>
            /// アドレスH
            /// </summary>
            ADDRESS_H = 3,
            /// <summary>
            /// アドレスL
            /// </summary>
            ADDRESS_L = 4,
            /// <summary>
            /// 受信値
            /// </summary>
            VALUE = 5,
            /// <summary>
            /// チェックサム
            /// </summary>
            CC = 6
        }

        /// <summary>
        /// デバイス番号受信データ
        /// </summary>
        internal enum SCmdRecvDA : byte
        {
            /// <summary>
            /// デバイス番号０〜７
            /// </summary>
            CH01 = 3,
            CH02 = 4,
            CH03 = 5,
            CH04 = 6,
            CH05 = 7,
            CH06 = 8,
            CH07 = 9,
            CH08 = 10,
            /// <summary>
            /// チェックサム
            /// </summary>
            CC = 11,
        }

        /// <summary>
        /// RAD(AD値取得)受信データ
        /// </summary>
        internal enum SCmdRecvRAD : byte
        {
            /// <summary>
            /// CHANNEL
            /// </summary>
            CHANNEL = 3,
            /// <summary>
            /// 値HI
            /// </summary>
            VALUE_H =4,
            /// <summary>
            /// 値LO
            /// </summary>
            VALUE_L =5,
            /// <summary>
            /// チェックサム
            /// </summary>
            CC = 6,
        }

        /// <summary>
        /// EEPROM情報
        /// </summary>
        internal enum SCmdRecvRDSP : byte
        {
            /// <summary>
            /// レジスタH
            /// </summary>
            REGISTER_H = 3,
            /// <summary>
            /// アドレスL
            /// </summary>
            REGISTER_L = 4,
            /// <summary>
            /// 受信値H
            /// </summary>
            VALUE_H = 5,
            /// <summary>
            /// 受信値L
            /// </summary>
            VALUE_L = 6,
            /// <summary>
            /// チェックサム
            /// </summary>
            CC = 7,
        }

        /// <summary>
        /// FLASH情報　受信データ
        /// </summary>
        internal enum SCmdRecvRDF : byte
        {
            /// <summary>
            /// 先頭アドレス上位
            /// </summary>
            ADDRESS_H = 3,
            /// <summary>
            /// 先頭アドレス下位
            /// </summary>
            ADDRESS_L = 4,
            /// <summary>
            /// データ0
            /// </summary>
            VALUE0 = 5,
            /// <summary>
            /// データF
            /// </summary>
            VALUE15 = 20,
            /// <summary>
            /// チェックサム
            /// </summary>
            CC = 21
        }

        /// <summary>
        /// FLASH情報　受信データ
        /// </summary>
        internal enum SCmdRecvRBK : byte
        {
            /// <summary>
            /// バンク番号
            /// </summary>
            ADDRESS_H = 3,
            /// <summary>
            /// バンク番号
            /// </summary>
            ADDRESS_L = 4,
            /// <summary>
            /// データ0
            /// </summary>
            VALUE0 = 5,
            /// <summary>
            /// データF
            /// </summary>
            VALUE15 = 20,
            /// <summary>
            /// チェックサム
            /// </summary>
            CC = 21
        }

        /// <summary>
        /// FLASH情報　受信データ
        /// </summary>
        internal enum SCmdRecvRDFA : byte
        {
            /// <summary>
            /// 先頭アドレス上位
            /// </summary>
            ADDRESS_H = 3,
            /// <summary>
            /// 先頭アドレス下位
            /// </summary>
            ADDRESS_L = 4,
            /// <summary>
            /// 読み出しサイズ
            /// </summary>
            SIZE = 5,
            /// <summary>
            /// データ0
            /// </summary>
            VALUE0 = 6,
            /// <summary>
            /// チェックサム
            /// </summary>
            CC = 7
        }

        /// <summary>
        /// チャンネル変更データ
        /// </summary>
        internal enum SCmdSendCHCHG : byte
        {
            /// <summary>
            /// チャンネル
            /// </summary>
            Channel = 3, 
            /// <summary>
            /// チェックサム
            /// </summary>
            CC      = 4
        }

        /// <summary>
        /// ADJコマンド送信データ
        /// </summary>
        internal enum SCmdSendRADJ : byte
        {
            /// <summary>
            /// 調整項目
            /// </summary>
            ITEM = 3, 
            /// <summary>
            /// チェックサム
            /// </summary>
            CC   = 4
        }

        /// <summary>
        /// 調整項目ID（単純比較）
        /// </summary>
        internal enum SCmdSendWADJ : byte
        {
            /// <summary>
            /// 調整項目
            /// </summary>
            ITEM = 3, 
            /// <summary>
            /// 送信値0
            /// </summary>
            VALUE0 = 4, 
            /// <summary>
            /// 送信値1
            /// </summary>
            VALUE1 = 5, 
            /// <summary>
            /// チェックサム
            /// </summary>
            CC = 6
        }

        /// <summary>
        /// RESETデータ
        /// </summary>
        internal enum SCmdSendRESET : byte
        {
            /// <summary>
            /// DC
            /// </summary>
            DC = 3, 
            /// <summary>
            /// チェックサム
            /// </summary>
            CC = 4
        }

        /// <summary>
        /// PPTデータ
        /// </summary>
        internal enum SCmdSendPTT : byte
        {
            /// <summary>
            /// PTT ON(1)/OFF(0)
            /// </summary>
            ONOFF = 3, 
            /// <summary>
            /// チェックサム
            /// </summary>
            CC = 4
        }

        /// <summary>
        /// モード変更
        /// </summary>
        internal enum SCmdSendCHGMD : byte
        {
            /// <summary>
            /// モード
            /// </summary>
            MODE = 3, 
            /// <summary>
            /// チェックサム
            /// </summary>
            CC = 4
        }

        /// <summary>
        /// 各種値読み込み
        /// </summary>
        internal enum SCmdSendRAD : byte
        {
            /// <summary>
            /// CHANELL
            /// </summary>
            CHANNEL = 3, 
            /// <summary>
            /// チェックサム
            /// </summary>
            CC = 4
        }

        /// <summary>
        /// EEPROM情報
        /// </summary>
        internal enum SCmdSendE2PA : byte
        {
            /// <summary>
            /// アドレスH
            /// </summary>
            ADDRESS_H = 3, 
            /// <summary>
            /// アドレスL
            /// </summary>
            ADDRESS_L = 4,
            /// <summary>
            /// サイズ
            /// </summary>
            SIZE = 5,
            /// <summary>
            /// 送信値
            /// </summary>
            VALUE = 6, 
            /// <summary>
            /// チェックサム
            /// </summary>
            CC = 7,
        }

        /// <summary>
        /// EEPROM情報
        /// </summary>
        internal enum SCmdSendE2PByte : byte
        {
            /// <summary>
            /// アドレスH
            /// </summary>
            ADDRESS_H = 3, 
            /// <summary>
            /// アドレスL
            /// </summary>
            ADDRESS_L = 4,
            /// <summary>
            /// 送信値
            /// </summary>
            VALUE = 5,
            /// <summary>
            /// チェックサム
            /// </summary>
            CC = 6,
        }

        /// <summary>
        /// EEPROM情報
        /// </summary>
        internal enum SCmdSendE2PWord : byte
        {
            /// <summary>
            /// アドレスH
            /// </summary>
            ADDRESS_H = 3,
            /// <summary>
            /// アドレスL
            /// </summary>
            ADDRESS_L = 4, 
            /// <summary>
            /// 送信値0
            /// </summary>
            VALUE0 = 5,
            /// <summary>
            /// 送信値1
            /// </summary>
            VALUE1 = 6, 
            /// <summary>
            /// チェックサム
            /// </summary>
            CC = 7,
        }

        /// <summary>
        /// EEPROM情報 1バイト
        /// </summary>
        internal enum SCmdSendWE2P : byte
        {
            /// <summary>
            /// アドレスH
            /// </summary>
            ADDRESS_H = 3,
            /// <summary>
            /// アドレスL
            /// </summary>
            ADDRESS_L = 4,
            /// <summary>
            /// 送信値0
            /// </summary>
            VALUE0 = 5,
            /// <summary>
            /// 送信値15
            /// </summary>
            VALUE15 = 20,
            /// <summary>
            /// チェックサム
            /// </summary>
            CC = 21,
        }

        /// <summary>
        /// FLASH情報
        /// </summary>
        internal enum SCmdSendRDF : byte
        {
            /// <summary>
            /// アドレスH
            /// </summary>
            ADDRESS_H = 3,
            /// <summary>
            /// アドレスL
            /// </summary>
            ADDRESS_L = 4,
            /// <summary>
            /// チェックサム
            /// </summary>
            CC = 5,
        }

        /// <summary>
        /// FLASH情報　アドレスインクリメント
        /// </summary>
        internal enum SCmdSendRDFA : byte
        {
            /// <summary>
            /// アドレスH
            /// </summary>
            ADDRESS_H = 3,
            /// <summary>
            /// アドレスL
            /// </summary>
            ADDRESS_L = 4,
            /// <summary>
            /// 読み出しサイズ
            /// </summary>
            SIZE = 5,
            /// <summary>
            /// チェックサム
            /// </summary>
            CC = 6
        }

        /// <summary>
        /// データ消去指示
        /// </summary>
        internal enum SCmdSendCLRDT : byte
        {
            /// <summary>
            /// DATATYPE
            /// </summary>
            DATATYPE = 3,
            /// <summary>
            /// チェックサム
            /// </summary>
            CC = 4,
        }

        /// <summary>
        /// 調整データ保存
        /// </summary>
        internal enum SCmdSendSAVEData : byte
        {
            /// <summary>
            /// サムチェック
            /// </summary>
            CC = 0
        }

        /// <summary>
        /// FLASH情報  書き込みデータ
        /// </summary>
        internal enum SCmdSendWDF : byte
        {
            /// <summary>
            /// 先頭アドレス上位
            /// </summary>
            ADDRESS_H = 3,
            /// <summary>
            /// 先頭アドレス下位
            /// </summary>
            ADDRESS_L = 4,
            /// <summary>
            /// データ0
            /// </summary>
            VALUE0 = 5,
            /// <summary>
            /// データF
            /// </summary>
            VALUE15 = 20,
            /// <summary>
            /// チェックサム
            /// </summary>
            CC = 21
        }

        /// <summary>
        /// FLASH情報アドレスインクリメントデータ
        /// </summary>
        internal enum SCmdSendWDFA : byte
        {
            /// <summary>
            /// 先頭アドレス上位
            /// </summary>
            ADDRESS_H = 3,
            /// <summary>
            /// 先頭アドレス下位
            /// </summary>
            ADDRESS_L = 4,
            /// <summary>
            /// 読み出しサイズ
            /// </summary>
            SIZE = 5,
            /// <summary>
            /// データ0
            /// </summary>
            VALUE = 6,
            /// <summary>
            /// チェックサム
            /// </summary>
            CC = 7
        }

        /// <summary>
        /// 調整項目
        /// </summary>
        internal enum ADJSendCMD37 : byte
        {
            /// <summary>
            /// 0 RSSI
            /// </summary>
            RSSI        = 0x83,
            /// <summary>
            /// 1 Analog
            /// </summary>
            ADCREF      = 0xD3,
            /// <summary>
            /// 2 Hi
            /// </summary>
            RF_H        = 0x9A,
            /// <summary>
            /// 3 Me
            /// </summary>
            RF_M        = 0x99,
            /// <summary>
            /// 4 Lo
            /// </summary>
            RF_L        = 0x98,
            /// <summary>
            /// 5 BER
            /// </summary>
            BER         = 0xD2,
            /// <summary>
            /// 9 Ant
            /// </summary>
            ANT4        = 0xE3,
            /// <summary>
            /// A Ant 2
            /// </summary>
            ANT3        = 0xE2,
            /// <summary>
            /// B Ant 3
            /// </summary>
            ANT2        = 0xE1,
            /// <summary>
            /// C NSQ
            /// </summary>
            NSQ_ONth    = 0xE4,
            /// <summary>
            /// D NSQ
            /// </summary>
            NSQ_OFFth   = 0xE5,
            /// <summary>
            /// E簡易NSQ
            /// </summary>
            NSQ_THRESH_ON   = 0x4E,
            /// <summary>
            /// F簡易NSQ
            /// </summary>
            NSQ_THRESH_OFF  = 0x4F,
            /// <summary>
            /// 通常NSQ
            /// </summary>
            NSQ_NORMAL_ON   = 0x50,
            /// <summary>
            /// This is the OFF partner of NSQ_NORMAL_ON, one code higher. The ON/OFF pairs from
            /// 0x4E to 0x53 use the same values as in ADJSendCMD38.
            /// </summary>
            NSQ_NORMAL_OFF  = 0x51,
            /// <summary>
            /// やや狭域NSQ
            /// </summary>
            NSQ_TIGHT_ON    = 0x52,
            NSQ_TIGHT_OFF   = 0x53,
            TXAKTXOFS       = 0xEE,
            TXAKTXOFS2      = 0xEF,
            TXBKFREQ        = 0x94,
            RXBKFREQ        = 0x95,
        }

        /// <summary>
        /// 調整項目
        /// </summary>
        internal enum ADJSendCMD38 : byte
        {
            /// <summary>
            /// NSQ TH ON
            /// </summary>
            NSQ_THRESH_ON    = 0x4E,
            /// <summary>
            /// NSQ TH OFF
            /// </summary>
            NSQ_THRESH_OFF   = 0x4F,
            /// <summary>
            /// NSQ NORMAL ON
            /// </summary>
            NSQ_NORMAL_ON    = 0x50,
            /// <summary>
            /// NSQ NORMAL OFF
            /// </summary>
            NSQ_NORMAL_OFF   = 0x51,
            /// <summary>
            /// NSQ TIGHT ON
            /// </summary>
            NSQ_TIGHT_ON    = 0x52,
            /// <summary>
            /// NSQ TIGHT OFF
            /// </summary>
            NSQ_TIGHT_OFF   = 0x53,
            /// <summary>
            /// PATA(TX POWER)
            /// </summary>
            TX_POWER        = 0x85,
            /// <summary>
            /// RF ADJ
            /// </summary>
            RF              = 0x86,
            /// <summary>
            /// TCXO ADJ
            /// </summary>
            TCXO            = 0x87,
            /// <summary>
            /// RF LO ADJ
            /// </summary>
            RF_LO           = 0x98,
            /// <summary>
            /// RF MI ADJ
            /// </summary>
            RF_MI           = 0x99,
            /// <summary>
            /// RF HI ADJ
            /// </summary>
            RF_HI           = 0x9A,
            /// <summary>
            /// TX MODE CHANGE
            /// </summary>
            TX_MODE_CHG     = 0xC0,
            /// <summary>
            /// RX MODE CHANGE
            /// </summary>
            RX_MODE_CHG     = 0xC1,
            /// <summary>
            /// LCD CHECK
            /// </summary>
            LCD_CHK         = 0xCC,
            /// <summary>
            /// LED CHECK
            /// </summary>
            LED_CHK         = 0xCF,
            /// <summary>
            /// ADC OFSET
            /// </summary>
            ADC_OFFSET      = 0xD3,
            /// <summary>
            /// アンテナ
            /// </summary>
            ANT4            = 0xE3,
            /// <summary>
            /// Antenna items count down by code: ANT4 is 0xE3, ANT3 is 0xE2 and ANT2 is 0xE1.
            /// </summary>
            ANT3            = 0xE2,
            ANT2            = 0xE1,
            /// <summary>
            /// NSQ 固定
            /// </summary>
            NSQ_ON          = 0xE4,
            NSQ_OFF         = 0xE5,
            /// <summary>
            /// These offset items come in pairs, each code followed by its companion ending in 2,
            /// one code higher.
            /// </summary>
            RXAKRXOFS       = 0xE8,
            RXAKRXOFS2      = 0xE9,
            RXAKTXOFS       = 0xEA,
            RXAKTXOFS2      = 0xEB,
            TXAKRXOFS       = 0xEC,
            TXAKRXOFS2      = 0xED,
            TXAKTXOFS       = 0xEE,
            TXAKTXOFS2      = 0xEF,
            TXBKFREQ        = 0x94,
            RXBKFREQ        = 0x95,
        }

        /// <summary>
        /// Values for the ONOFF byte of a PTT frame. The value 2 is not defined.
        /// </summary>
        internal enum ADJSendCMD32 : byte
        {
            PTT_OFF = 0,
            PTT_ON = 1,
            /// <summary>
            /// This receive value is used in place of the value 2.
            /// </summary>
            PTT_RX = 3,
        }

        /// <summary>
        /// The LED colour value used with the LED_CHK item.
        /// </summary>
        internal enum ADJSendCMD38ITEMCF : byte
        {
            OFF     = 0,
            RED     = 1,
            GREEN   = 2,
            BLUE    = 3,
        }

        /// <summary>
        /// The display pattern value used with the LCD_CHK item.
        /// </summary>
        internal enum ADJSendCMD38ITEMCC : byte
        {
            CH = 0,
            ALL = 1,
            BLINK = 2,
            DISPLAY = 3,
            SCROLL = 4,
        }

        internal enum ADJSendCMD38ITEMC0 : byte
        {
            //MODE1 IN(MIC)
            AMBE_MIC_IN = 1,
            //MODE3 OFF
            MODE_OFF = 3,
        }

        internal enum ADJSendCMD38ITEMC1 : byte
        {
            //MODE1 OFF
            MODE_OFF = 1,
            //BER
            BER_MODE = 2,
        }

        internal enum ADJSendCMD39 : byte
        {
            NSQ = 1,
            RSSI = 3,
        }

        /// <summary>
        /// These are the adjustment items handled as transmit-frequency offsets. Each item here is
        /// the first of a pair, and the paired item ending in 2 is the next code up.
        /// </summary>
        internal static List<ADJSendCMD38> AdjTxFreqItem = new List<ADJSendCMD38>() 
        {
            ADJSendCMD38.RXAKRXOFS, 
            ADJSendCMD38.RXAKTXOFS, 
            ADJSendCMD38.TXAKRXOFS, 
            ADJSendCMD38.TXAKTXOFS 
        };        

        /// <summary>
        /// This table maps a reply command to a byte count that is one less than that frame's CC
        /// offset. For example, ACKNAK has CC at 5 and an entry of 4+1=5, and RE2P has CC at 21 and
        /// an entry of 21. Any reply code missing from this table has no length given here.
        /// </summary>
        internal static Dictionary<byte, byte> SCmdRecvLengthTable = new Dictionary<byte, byte>()
        {
            {(byte)SirialReciveCMD.ACKNAK, 5},
            {(byte)SirialReciveCMD.RADJ, 6},
            {(byte)SirialReciveCMD.RAD, 6},
            {(byte)SirialReciveCMD.RE2P, 21},
            {(byte)SirialReciveCMD.RDF, 21},
        };

        /// <summary>
        /// This table maps each send command to the reply command it expects. PTT, RESET, CHGMD and
        /// WDF have no entry, so no expected reply can be looked up for them.
        /// </summary>
        internal static Dictionary<byte, byte> SCmdRetTable = new Dictionary<byte, byte>() 
        {
            {(byte)SirialSendCMD.RADJ   , (byte)SirialReciveCMD.RADJ},
            {(byte)SirialSendCMD.WADJ   , (byte)SirialReciveCMD.ACKNAK},
            {(byte)SirialSendCMD.RAD    , (byte)SirialReciveCMD.RAD},
            {(byte)SirialSendCMD.CHCHG  , (byte)SirialReciveCMD.ACKNAK},
            {(byte)SirialSendCMD.SAVEADJ, (byte)SirialReciveCMD.ACKNAK},
            {(byte)SirialSendCMD.RE2P    , (byte)SirialReciveCMD.RE2P},
            {(byte)SirialSendCMD.WE2P    , (byte)SirialReciveCMD.ACKNAK},
            {(byte)SirialSendCMD.RDF     , (byte)SirialReciveCMD.RDF},
            {(byte)SirialSendCMD.WDF     , (byte)SirialReciveCMD.ACKNAK},
            {(byte)SirialSendCMD.WE2P1, (byte)SirialReciveCMD.ACKNAK},
            {(byte)SirialSendCMD.CLRDT  , (byte)SirialReciveCMD.ACKNAK},
            {(byte)SirialSendCMD.WE2PA  , (byte)SirialReciveCMD.ACKNAK},
            {(byte)SirialSendCMD.RDFA   , (byte)SirialReciveCMD.RDFA},
            {(byte)SirialSendCMD.WDFA   , (byte)SirialReciveCMD.ACKNAK},
        };

        /// <summary>
        /// The value placed in the DATATYPE byte of a CLRDT frame. The values start at 1, unlike
        /// DataClearMode, which starts at 0, so the two cannot be cast into each other.
        /// </summary>
        internal enum CmdCLRDTDataType : byte
        {
            /// <summary>
            /// Receive memory is cleared with 1. The three history kinds are cleared one by one
            /// with 2, 3 and 4.
            /// </summary>
            RecMem = 0x01,
            CallHistory = 0x02,
            InClomeHistory = 0x03,
            ShortMessageHistory = 0x04,
        }

        /// <summary>
        /// データ消去モード
        /// </summary>
        internal enum DataClearMode : byte
        {
            /// <summary>
            /// 受信メモリ
            /// </summary>
            RecMem = 0,
            /// <summary>
            /// ヒストリ
            /// </summary>
            History = 1,
        }

        /// <summary>
        /// チャンネル01測定不良多祭時書込EEP
        /// </summary>
        internal enum ITEM85Mode : byte
        {
            /// <summary>
            /// These are ordinal values from 0 upward, used with the TX_POWER item (0x85).
            /// </summary>
            EL =0,
            LO,
            MID,
            HI,
        }
    }
}
