/*
 * Keeps a map from managed document id to download location in a protobuf file under the cache
 * path. Every call reads the whole file. A put changes one entry and rewrites the file, so nothing
 * is held in memory between calls.
 */
using System.Collections.Generic;
using System.IO;
using ProtoBuf;

namespace ValvaLin.Model.Grid
{
    public class DownloadLocationRepositry
    {
        private const string DownloadLocationFile = "DownloadLocations.bin";

        [ProtoContract]
        public class LocationData
        {
            
            /// <summary>
            /// Created here because the property below has no setter.
            /// </summary>
            private readonly Dictionary<string, string> _downloadLocations = new Dictionary<string, string>();

            [ProtoMember(1)]
            public Dictionary<string, string> DownloadLocations { get { return _downloadLocations;} } 
        }

        public void PutDownloadLocationInRepositry(string managedDocId, string location)
        {
            var locationData = GetLocations();

            // An existing id has its location replaced; a new id is added.
            if (locationData.DownloadLocations.ContainsKey(managedDocId))
            {
                locationData.DownloadLocations[managedDocId] = location;
            }
            else
            {
                locationData.DownloadLocations.Add(managedDocId, location);
            }

            SaveLocations(locationData);
        }

        private  void SaveLocations(LocationData locationData)
        {
            var downloadLocationFile = Path.Combine(VelviZoConfig.GarneRoCachePath, DownloadLocationFile);
            // FileMode.Create truncates the file, so it holds only the map just written.
            using (FileStream file = File.Open(downloadLocationFile, FileMode.Create, FileAccess.Write))
            {
                Serializer.Serialize(file, locationData);
            }
        }

        private LocationData GetLocations()
        {
            if (!Directory.Exists(VelviZoConfig.GarneRoCachePath))
            {
                Directory.CreateDirectory(VelviZoConfig.GarneRoCachePath);
            }

            LocationData locationData;

            var downloadLocationFile = Path.Combine(VelviZoConfig.GarneRoCachePath, DownloadLocationFile);
            // OpenOrCreate makes an empty file on first use, so a missing file does not fail the
            // open.
            using (FileStream file = File.Open(downloadLocationFile, FileMode.OpenOrCreate, FileAccess.Read))
            {
                var deserialize = Serializer.Deserialize<LocationData>(file);
                locationData = deserialize;
            }

            return locationData;
        }

        public string GetDownloadLocationFromRepositry(string managedDocId)
        {
            var locationData = GetLocations();
            if (locationData.DownloadLocations.ContainsKey(managedDocId))
            {
                return locationData.DownloadLocations[managedDocId];
            }

            // An unknown id gives an empty string, not null.
            return string.Empty;
        }
    }
}
