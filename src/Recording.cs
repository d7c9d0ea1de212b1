/*
 * Holds the save, archive, statistics, FTP and database settings of one recording as [IniFile]
 * properties. SaveMode, SaveStatus, SaveFormat and SaveDuration return fixed defaults while their
 * fields are null, so reading one never gives null and assigning null restores the default. Number
 * carries no tag and is set by Config, which also renumbers it in Normalize. UseDevice holds the
 * Device objects that belong to this recording. Config adds to UseDevice in RecordingUseDevice,
 * removes from it in RemoveDevice and RemoveNetwork, and reads it in Normalize to rewrite each
 * device's RecordingIndex.
 */
using System;
using System.Collections.Generic;

namespace TestNodeConsole
{
    public class Recording
    {
        public int Number { get; set;}
        [IniFile]
        public string SaveMode
        {
            get { return saveMode ?? "CONTINUOUS_DAILY";  }
            set { saveMode = value; }
        }
        [IniFile]
        public string SaveStatus
        {
            // Config.CreateRecording also sets "MEASURE" explicitly, the same value as this
            // default.
            get { return saveStatus ?? "MEASURE";  }
            set { saveStatus = value; }
        }
        [IniFile]
        public string SaveFormat
        {
            get { return saveFormat ?? "GED";  }
            set { saveFormat = value; }
        }
        [IniFile]
        public string SaveDuration
        {
            get { return saveDuration ?? "30.0";  }
            set { saveDuration = value; }
        }
        [IniFile]
        public string SaveFifoSize { get; set; }
        [IniFile]
        public string StatisticDir { get; set; }
        [IniFile]
        public string StatisticDuration { get; set; }
        [IniFile]
        public string SaveDir { get; set; }
        [IniFile]
        public bool SaveOnlyComplete { get; set; }
        [IniFile]
        public bool SaveCompressed { get; set; }
        [IniFile]
        public bool SaveAtRoundTimes { get; set; }
        [IniFile]
        public string ArchiveMaxDiskPercentage { get; set; }
        [IniFile]
        public string ArchiveMaxMB { get; set; }
        [IniFile]
        public string ArchiveMaxFiles { get; set; }
        [IniFile]
        public string FTPSite { get; set; }
        [IniFile]
        public string FTPUser { get; set; }
        [IniFile]
        public string FTPPass { get; set; }
        [IniFile]
        public string SaveFTPDir { get; set; }
        [IniFile]
        public string DBLink { get; set; }
        [IniFile]
        public string DBUser { get; set; }
        [IniFile]
        public string DBPass { get; set; }
        [IniFile]
        public string DBDatabase { get; set; }
        [IniFile]
        public string DBTable { get; set; }

        string saveMode;
        string saveStatus;
        string saveFormat;
        string saveDuration;

        public override string ToString()
        {
            return String.Format("RECORDING_{0:000}", Number);
        }

        /// <summary>
        /// Public and untagged; its devices must also be in Config's device list with
        /// RecordingIndex equal to this Number, which Config keeps in step.
        /// </summary>
        public List<Device> UseDevice = new List<Device>();
    }
}
