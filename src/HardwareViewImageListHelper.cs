/*
 * Maps hardware type names to image indexes in one shared image list. InitializeImageList must run
 * first: it keeps the supplied list in a static field and adds one resource image per type, using
 * the type name as the image key. GetImageIndex then looks up that key and falls back to the
 * Unknown image. Because the field is static, every caller uses the list most recently
 * initialized.
 */
using System.Windows.Forms;
using BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    class HardwareViewImageListHelper
    {
        public const string Type_Computer = "Computer";
        public const string Type_CPU = "CPU";
        public const string Type_Drive = "Drive";
        public const string Type_GameController = "GameController";
        public const string Type_HotFix = "HotFix";
        public const string Type_Imaging = "Imaging";
        public const string Type_IPAddress = "IPAddress";
        public const string Type_Keyboard = "Keyboard";
        public const string Type_MACAddress = "MACAddress";
        public const string Type_Memory = "Memory";
        public const string Type_MemoryDevice = "MemoryDevice";
        public const string Type_Modem = "Modem";
        public const string Type_Monitor = "Monitor";
        public const string Type_Mouse = "Mouse";
        public const string Type_Network = "Network";
        public const string Type_NIC = "NIC";
        public const string Type_Novell = "Novell";
        public const string Type_OperatingSystem = "OperatingSystem";
        public const string Type_Other = "Other";
        public const string Type_PhysicalDrive = "PhysicalDrive";
        public const string Type_Port = "Port";
        public const string Type_Printer = "Printer";
        public const string Type_SoundCard = "SoundCard";
        public const string Type_USB = "USB";
        public const string Type_VideoCard = "VideoCard";
        /// <summary>
        /// InitializeImageList adds no image under this key, so GetImageIndex returns the Unknown
        /// image's index for it.
        /// </summary>
        public const string Type_Interface = "Interface";
        public const string Type_Unknown = "Unknown";

        /// <summary>
        /// Null until InitializeImageList runs; GetImageIndex dereferences it, so it needs that
        /// call first.
        /// </summary>
        private static ImageList _imageList;

        /// <summary>
        /// IndexOfKey gives -1 for an unmatched key, and the Unknown image's index is used instead.
        /// That index is 2 if the list started empty, because Unknown is the third image added.
        /// </summary>
        public static int GetImageIndex(string type)
        {
            int index = _imageList.Images.IndexOfKey(type);
            if (index < 0)
            {
                index = _imageList.Images.IndexOfKey(Type_Unknown);
            }
            return index;
        }

        /// <summary>
        /// Appends to the supplied list without clearing it, so each index depends on what the list
        /// already held. Memory and MemoryDevice share one resource image under two keys.
        /// </summary>
        public static void InitializeImageList(ImageList imageList)
        {
            _imageList = imageList;

            _imageList.Images.Add(Type_Computer, Resources.hardware_computer);
            _imageList.Images.Add(Type_CPU, Resources.hardware_cpu);
            _imageList.Images.Add(Type_Unknown, Resources.hardware_default);
            _imageList.Images.Add(Type_Drive, Resources.hardware_drive);
            _imageList.Images.Add(Type_GameController, Resources.hardware_game_controller);
            _imageList.Images.Add(Type_HotFix, Resources.hardware_hotfix);
            _imageList.Images.Add(Type_Imaging, Resources.hardware_imaging);
            _imageList.Images.Add(Type_IPAddress, Resources.hardware_ipaddress);
            _imageList.Images.Add(Type_Keyboard, Resources.hardware_keyboard);
            _imageList.Images.Add(Type_MACAddress, Resources.hardware_macaddress);
            _imageList.Images.Add(Type_Memory, Resources.hardware_memory);
            _imageList.Images.Add(Type_MemoryDevice, Resources.hardware_memory);
            _imageList.Images.Add(Type_Modem, Resources.hardware_modem);
            _imageList.Images.Add(Type_Monitor, Resources.hardware_monitor);
            _imageList.Images.Add(Type_Mouse, Resources.hardware_mouse);
            _imageList.Images.Add(Type_Network, Resources.hardware_network);
            _imageList.Images.Add(Type_NIC, Resources.hardware_nic);
            _imageList.Images.Add(Type_Novell, Resources.hardware_novell);
            _imageList.Images.Add(Type_OperatingSystem, Resources.hardware_operating_system);
            _imageList.Images.Add(Type_Other, Resources.hardware_other);
            _imageList.Images.Add(Type_PhysicalDrive, Resources.hardware_physical_drive);
            _imageList.Images.Add(Type_Port, Resources.hardware_port);
            _imageList.Images.Add(Type_Printer, Resources.hardware_printer);
            _imageList.Images.Add(Type_SoundCard, Resources.hardware_sound_card);
            _imageList.Images.Add(Type_USB, Resources.hardware_usb);
            _imageList.Images.Add(Type_VideoCard, Resources.hardware_video_card);
        }
    }
}
