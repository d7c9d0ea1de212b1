/*
 * Keeps the in-memory model of networks, devices and recordings in three lists and raises an event
 * for each add, remove or change made through its methods. A device points to its network through
 * NetworkIndex and to its recording through RecordingIndex, where -1 means unassigned. Each
 * recording also keeps its devices in UseDevice, and the remove methods keep both links in step.
 * New items take one more than the highest number in use. Normalize later closes the gaps and
 * rewrites RecordingIndex from the UseDevice lists.
 */
using System;
using System.Collections.Generic;


namespace TestNodeConsole
{
    public class Config
    {
        public delegate void NetworkHandler(Network net);
        public event NetworkHandler OnNetworkAdded;
        public event NetworkHandler OnNetworkRemoved;
        public delegate void DeviceHandler(Device dev);
        public event DeviceHandler OnDeviceAdded;
        public event DeviceHandler OnDeviceRemoved;
        public event DeviceHandler OnDeviceChanged;
        public delegate void RecordingHandler(Recording rec);
        public event RecordingHandler OnRecordingAdded;
        public event RecordingHandler OnRecordingRemoved;
        public event RecordingHandler OnRecordingChanged;

        public string CurrentFile { get; set; }
        public bool Modified { get; set; }

        /// <summary>
        /// FindAll returns a separate list, so RemoveDevice can take devices out of the list while
        /// that list is walked. Unassigned devices are dropped first. Then devices are renumbered
        /// 0..n-1 in list order. Then recordings are renumbered the same way, and each device's
        /// RecordingIndex is rewritten from UseDevice. For example, recordings numbered 2 and 5
        /// become 0 and 1, and their devices get RecordingIndex 0 and 1.
        /// </summary>
        public void Normalize()
        {
            devices.FindAll(d => d.RecordingIndex < 0).ForEach(d => RemoveDevice(d));
            int index = 0;
            devices.ForEach(d => d.Number = index++);
            index = 0;
            recordings.ForEach(r => { r.Number = index++; r.UseDevice.ForEach(d => d.RecordingIndex = r.Number); });
        }

        public Client Client { get { return client; } }

        public Network CreateNetwork()
        {
            Network net = new Network();
            net.Number = GetNextNetworkNumber();
            networks.Add(net);

            FireNetworkAdded(net);
            return net;
        }
        /// <summary>
        /// Observers first hear that the network is gone. Then each of its devices is reported
        /// removed while still in the devices list. Only after that are the devices cut from every
        /// recording's UseDevice and from devices.
        /// </summary>
        public void RemoveNetwork(Network net)
        {
            networks.Remove(net);

            FireNetworkRemoved(net);
            foreach (Device dev in devices)
            {
                if (dev.NetworkIndex == net.Number)
                    FireDeviceRemoved(dev);
            }
            foreach (Recording rec in recordings)
                rec.UseDevice.RemoveAll(d => d.NetworkIndex == net.Number);
            devices.RemoveAll(d => d.NetworkIndex == net.Number);
        }
        public IList<Network> Networks { get { return networks; } }

        /// <summary>
        /// Only raises OnDeviceChanged, so the caller edits the device before calling.
        /// </summary>
        public void UpdateDevice(Device device)
        {
            FireDeviceChanged(device);
        }
        public void UpdateRecording(Recording rec)
        {
            FireRecordingChanged(rec);
        }
        /// <summary>
        /// The device is not added to any recording's UseDevice list, even when recordingIndex is 0
        /// or more.
        /// </summary>
        public Device CreateDevice(int networkIndex, int recordingIndex)
        {
            Device device = MakeDevice(networkIndex, recordingIndex);
            device.MKCode = "MKx";
            device.Address = "0.0.0.0";
            device.RealTimeFifo = true;
            AddDevice(device);
            return device;
        }
        /// <summary>
        /// The device goes on network 0 with RecordingIndex -1, so it stays unassigned and
        /// Normalize would drop it.
        /// </summary>
        public Device CreateDevice(string ip, string mk, string loc)
        {
            Device device = MakeDevice(0, -1);
            device.Address = ip;
            device.MKCode = mk;
            device.Location = loc;
            device.RealTimeFifo = true;
            AddDevice(device);
            return device;
        }
        void AddDevice(Device dev)
        {
            devices.Add(dev);
            FireDeviceAdded(dev);
        }
        /// <summary>
        /// The number comes from the devices already in the list, so AddDevice must run before the
        /// next MakeDevice call or both devices get the same number.
        /// </summary>
        Device MakeDevice(int networkIndex, int recordingIndex)
        {
            return new Device() { Number = GetNextDeviceNumber(),
                NetworkIndex = networkIndex, RecordingIndex = recordingIndex };
        }
        /// <summary>
        /// UseDevice lists are only scanned for assigned devices, and OnDeviceRemoved fires only if
        /// the device was actually in the list.
        /// </summary>
        public void RemoveDevice(Device dev)
        {
            if (dev.RecordingIndex >= 0)
            {
                foreach (Recording rec in recordings)
                    rec.UseDevice.RemoveAll(d => d == dev);
            }
            if (devices.Remove(dev))
                FireDeviceRemoved(dev);
        }
        public IList<Device> Devices { get { return devices; } }

        public Recording CreateRecording()
        {
            Recording rec = new Recording();
            rec.Number = GetNextRecordingNumber();
            rec.SaveStatus = "MEASURE";
            recordings.Add(rec);
            FireRecordingAdded(rec);
            return rec;
        }
        /// <summary>
        /// Devices of this recording stay in the list. Each is reported removed, set to
        /// RecordingIndex -1 and reported added again, so observers see it move to unassigned.
        /// </summary>
        public void RemoveRecording(Recording rec)
        {
            foreach (Device dev in devices)
            {
                if (dev.RecordingIndex == rec.Number)
                {
                    FireDeviceRemoved(dev);
                    dev.RecordingIndex = -1;
                    FireDeviceAdded(dev);
                }
            }
            if (recordings.Remove(rec))
                FireRecordingRemoved(rec);
        }
        public IList<Recording> Recordings { get { return recordings; } }
        
        #region INTERNAL

        /// <summary>
        /// Returns the highest number plus one, or 0 for an empty list, so gaps are never reused;
        /// for example, numbers 0 and 3 give 4.
        /// </summary>
        int GetNextNetworkNumber()
        {
            int number = 0;
            foreach (Network net in networks)
            {
                if (net.Number >= number)
                    number = net.Number + 1;
            }
            return number;
        }
        int GetNextDeviceNumber()
        {
            int number = 0;
            foreach (Device dev in devices)
            {
                if (dev.Number >= number)
                    number = dev.Number + 1;
            }
            return number;
        }
        int GetNextRecordingNumber()
        {
            int number = 0;
            foreach (Recording rec in recordings)
            {
                if (rec.Number >= number)
                    number = rec.Number + 1;
            }
            return number;
        }

        /// <summary>
        /// The null check is needed because an event with no subscribers is null and invoking it
        /// would throw.
        /// </summary>
        void FireNetworkAdded(Network net)
        {
            if (OnNetworkAdded != null)
                OnNetworkAdded(net);
        }
        void FireDeviceAdded(Device dev)
        {
            if (OnDeviceAdded != null)
                OnDeviceAdded(dev);
        }
        void FireRecordingAdded(Recording rec)
        {
            if (OnRecordingAdded != null)
                OnRecordingAdded(rec);
        }
        void FireDeviceChanged(Device dev)
        {
            if (OnDeviceChanged != null)
                OnDeviceChanged(dev);
        }
        void FireRecordingChanged(Recording rec)
        {
            if (OnRecordingChanged != null)
                OnRecordingChanged(rec);
        }
        void FireNetworkRemoved(Network net)
        {
            if (OnNetworkRemoved != null)
                OnNetworkRemoved(net);
        }
        void FireDeviceRemoved(Device dev)
        {
            if (OnDeviceRemoved != null)
                OnDeviceRemoved(dev);
        }
        void FireRecordingRemoved(Recording rec)
        {
            if (OnRecordingRemoved != null)
                OnRecordingRemoved(rec);
        }

        /// <summary>
        /// The lists are exposed through the IList properties, so callers that change them directly
        /// raise no events.
        /// </summary>
        readonly Client client = new Client();
        readonly List<Network> networks = new List<Network>();
        readonly List<Device> devices = new List<Device>();
        readonly List<Recording> recordings = new List<Recording>();


        /// <summary>
        /// The copy gets a fresh Number and this recording's number, while the template is left
        /// unchanged. NetworkIndex is first 0, then overwritten by the template's value. The copy
        /// is placed in UseDevice before AddDevice, so OnDeviceAdded handlers already find it in
        /// the recording.
        /// </summary>
        public void RecordingUseDevice(Recording rec, Device template)
        {
            Device device = MakeDevice(0, rec.Number);
            device.Address = template.Address;
            device.MKCode = template.MKCode;
            device.Location = template.Location;
            device.DataSource = template.DataSource;
            device.CommunicationTimeout = template.CommunicationTimeout;
            device.DeleteAfterRead = template.DeleteAfterRead;
            device.SaveInterval = template.SaveInterval;
            device.Type = template.Type;
            device.RealTimeFifo = template.RealTimeFifo;
            device.RawFifoSize = template.RawFifoSize;
            device.NetworkIndex = template.NetworkIndex;
            device.ScanInterval = template.ScanInterval;
            device.Name = template.Name;

            rec.UseDevice.Add(device);
            AddDevice(device);
        }
        #endregion
    }
}
