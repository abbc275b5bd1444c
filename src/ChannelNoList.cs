using System;
using System.Collections.Generic;

namespace LanreVel
{
    /// <summary>
    /// Class that returns the channelNo to be displayed on the channel list to the caller.
    /// </summary>
    /// <remarks></remarks>
    internal class ChannelNoList
    {
        /// <summary>取得 or 設定 index</summary>
        internal int Index { get; set; }

        /// <summary>取得 or 設定 CH_no</summary>
        internal string CHNo { get; set; }

        /// <summary>Create a new instance</summary>
        internal ChannelNoList()
        {
            Index = 0;
            CHNo = string.Empty;
        }
    }
    /// <summary>
    /// Channel list Dao.
    /// </summary>
    /// <remarks></remarks>
    class ChannelListDao
    {
        private GALVORIOChannel.FreqModeItem _freqMode = GALVORIOChannel.FreqModeItem.ALL;

        /// <summary>Create a new instance</summary>
        internal ChannelListDao(GALVORIOChannel.FreqModeItem freqMode)
        {
            _freqMode = freqMode;
        }

        /// <summary>Create a new instance</summary>
        internal ChannelListDao()
        {
        }
        
        /// <summary>
        /// Returns a list of ChannelNoList.
        /// </summary>
        /// <returns></returns>
        internal List<ChannelNoList> GetChannelNoListData()
        {
            List<ChannelNoList> chList = new List<ChannelNoList>();

            AlllocationDataDao dao = new AlllocationDataDao();
            ChannelDataDao channel = new ChannelDataDao();
            bool analog = false;
            if (_freqMode == GALVORIOChannel.FreqModeItem.Analog)
            {
                analog = true;
            }

            byte ibankNo = 0;
            // Scans the first 100 channel slots; the displayed number counts every slot, so
            // numbers stay tied to the slot even when slots are skipped.
            for (int i = 0; i < 100; i++)
            {
                ibankNo ++;

                // An allocation value of 0 marks the slot as listed; any other value skips it.
                if (dao.GetAlllocationData(AlllocationDataDao.DaoItemId.CH,i) == 0)
                {
                    // ALLSpec1 keeps analog and digital channels but drops sky and monitor
                    // channels.
                    if (_freqMode == GALVORIOChannel.FreqModeItem.ALLSpec1)
                    {
                        if (Convert.ToBoolean(channel.GetChannelItemData(i, ChannelDataDao.DaoItemId.SkyCh))) continue;
                        if (Convert.ToBoolean(channel.GetChannelItemData(i, ChannelDataDao.DaoItemId.MonitorCh))) continue;
                    }
                    else if (_freqMode != GALVORIOChannel.FreqModeItem.ALL)
                    {
                        bool isanaCHs = Convert.ToBoolean(channel.GetChannelItemData(i, ChannelDataDao.DaoItemId.Analog));
                        if (analog != isanaCHs) continue;
                    }

                    ChannelNoList ch = new ChannelNoList();
                    ch.Index = i;
                    // The slot number is 1-based, so index 0 is shown as "No.1".
                    ch.CHNo = string.Format("No.{0}", ibankNo);
                    chList.Add(ch);
                }
            }
            return chList;
        }
    }
}
