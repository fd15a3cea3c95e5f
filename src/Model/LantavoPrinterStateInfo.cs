using System;
using System.Collections.ObjectModel;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace De.Lantavo.Common.Model
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/LantavoXml.xsd")]
    [DataContract(Name = "LantavoPrinterStateInfo", Namespace = "http://tempuri.org/LantavoXml.xsd")]
    public class LantavoPrinterStateInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ObservableCollection<ScpColorantCartridge> _colorantCartridges;
        
        private ObservableCollection<LantavoWasteCartridge> _wasteCartridges;
        
        private ObservableCollection<LantavoExtraCartridge> _extraCartridges;
        
        private ScpPrintHeads _printHeads;
        
        private ObservableCollection<LantavoFeeder> _feeders;
        
        private ObservableCollection<LantavoExitTray> _exitTray;
        
        private LantavoFinishingDevices _finishingDevices;

        private LantavoMediaSizeList _mediaSizes;
        
        private LantavoFirmwareInfo _firmware;
        
        private ScpHardwareProductInfo _productInfo;

        /// <remarks/>
        private ScpPrinterStateBidi _state;
        
        /// <remarks/>
        private ScpBidiStateContainer _bidiState;
        
        /// <remarks/>
        private LantavoPrinterStatePrinterSpecifics _printerSpecific;

        /// <summary>
        /// Updates the content of this printer state with the contents from <paramref name="other"/>.
        /// </summary>
        /// <param name="other">A printer state to merge with this state</param>
        /// <param name="updateMode">The source of the new information</param>
        /// <exception cref="ArgumentNullException">is thrown if <paramref name="other"/> is null.</exception>
        public void Merge(LantavoPrinterStateInfo other, LantavoUpdateMode updateMode)
        {
            if (other == null)
            {
                throw new ArgumentNullException("other");
            }

            this.EnsureCollectionPropertiesCreated();

            var current = this;

            if (current.PrinterSpecific?.PrinterStatePrinterSpecificOpenApi != null)
            {
                current.PrinterSpecific.PrinterStatePrinterSpecificOpenApi.Merge(other.PrinterSpecific.PrinterStatePrinterSpecificOpenApi, updateMode);
            }

            current.State.Merge(other.State, updateMode);
            current.BidiState.Merge(other.BidiState, updateMode);

            if (this.ProductInfo != null && other.ProductInfo != null)
            {
                current.ProductInfo.Merge(other.ProductInfo, updateMode);
            }

            foreach (var item in current.ColorantCartridges)
            {
                var o = other.ColorantCartridges.SingleOrDefault(x => x.Index == item.Index);
                if (o == null)
                {
                    LantavoTracer.TraceWarning("There is no installed colorant cartridge for the index \"{0}\"", item.Index);
                }
                else
                {
                    item.Merge(o, updateMode);
                }
            }

            if (current.ExtraCartridges != null && other.ExtraCartridges != null)
            {
                foreach (var extraCartridge in current.ExtraCartridges)
                {
                    var o = other.ExtraCartridges.SingleOrDefault(x => x.Index == extraCartridge.Index);
                    if (o == null)
                    {
                        LantavoTracer.TraceWarning("There is no installed extra cartridge for the index \"{0}\"", extraCartridge.Index);
                    }
                    else
                    {
                        extraCartridge.Merge(o, updateMode);
                    }
                }
            }

            if (other.ExtraCartridges != null && other.ExtraCartridges.Any())
            {
                if (this.ExtraCartridges == null || !this.ExtraCartridges.Any())
                {
                    this.ExtraCartridges = new ObservableCollection<LantavoExtraCartridge>();
                    this.ExtraCartridges.Add(other.ExtraCartridges.First());
                }
            }

            foreach (var feeder in current.Feeders)
            {
                LantavoFeeder o = other.Feeders.SingleOrDefault(x => x.Index == feeder.Index);
                if (o == null)
                {
                    LantavoTracer.TraceWarning("There is no feeder with the index \"{0}\"", feeder.Index);
                }
                else
                {
                    LantavoTracer.TraceDebug("Feeder {0} size {1}", o.Name, o.LoadedMedia.MediaSize.DisplayName);
                    feeder.Merge(o, updateMode);
                }
            }

            if (current.Firmware != null && other.Firmware != null)
            {
                current.Firmware.Merge(other.Firmware, updateMode);
            }

            if (current.PrintHeads != null && other.PrintHeads != null && current.PrintHeads.UpdateMode == updateMode && !ReferenceEquals(current.PrintHeads, other.PrintHeads))
            {
                current.PrintHeads.PrintHead.Clear();
                foreach (var otherPrintHead in other.PrintHeads.PrintHead)
                {
                    current.PrintHeads.PrintHead.Add(otherPrintHead);
                }
            }

            if (other.WasteCartridges != null)
            {
                foreach (var wasteCartridge in current.WasteCartridges)
                {
                    var o = other.WasteCartridges.SingleOrDefault(x => x.Index == wasteCartridge.Index);
                    if (o == null)
                    {
                        LantavoTracer.TraceWarning("There is no installed waste cartridge for the index \"{0}\"", wasteCartridge.Index);
                    }
                    else
                    {
                        wasteCartridge.Merge(o, updateMode);
                    }
                }
            }

            foreach (var finishingDeviceBase in current.FinishingDevices.Items)
            {
                var o = other.FinishingDevices.Items.SingleOrDefault(x => x.Index == finishingDeviceBase.Index);
                if (o == null)
                {
                    LantavoTracer.TraceWarning("There is no installed finishing device for the index \"{0}\"", finishingDeviceBase.Index);
                }
                else
                {
                    finishingDeviceBase.Merge(o, updateMode);
                }
            }

            foreach (var exitTray in current.ExitTray)
            {
                var o = other.ExitTray.SingleOrDefault(x => x.Index == exitTray.Index);
                if (o == null)
                {
                    LantavoTracer.TraceWarning("There is no exit tray for the index \"{0}\"", exitTray.Index);
                }
                else
                {
                    exitTray.Merge(o, updateMode);
                }
            }

            if (current.MediaSizes != null && other.MediaSizes != null && !current.MediaSizes.ValueEquals(other.MediaSizes))
            {
                current.MediaSizes.Merge(other.MediaSizes, updateMode);
            }
        }

        /// <summary>
        /// Updates the content of this printer state with the contents from <paramref name="other"/>.
        /// </summary>
        /// <param name="other">A printer state to merge with this state. This printer state
        /// will be updated as well.</param>
        /// <exception cref="ArgumentNullException">is thrown if <paramref name="other"/>  is null.</exception>
        public void Merge(LantavoPrinterStateInfo other)
        {
            if (other == null)
            {
                throw new ArgumentNullException("other");
            }

            foreach (LantavoUpdateMode updateMode in Enum.GetValues(typeof(LantavoUpdateMode)))
            {
                this.Merge(other, updateMode);
            }
        }

        /// <summary>
        /// Sets all information with the updatemode <paramref name="updateMode"/> to defaults
        /// or empties then except information that is also shown in Body Text JSON response.
        /// </summary>
        /// <param name="updateMode">The update mode determining the information
        /// which should be reset.</param>
        public void ResetContent(LantavoUpdateMode updateMode)
        {
            this.EnsureCollectionPropertiesCreated();

            if (this.Feeders != null)
            {
                foreach (var item in this.Feeders)
                {
                    item.ResetContent(updateMode);
                }
            }

            if (this.ColorantCartridges != null)
            {
                foreach (var item in this.ColorantCartridges)
                {
                    item.ResetContent(updateMode);
                }
            }

            foreach (var item in this.WasteCartridges)
            {
                item.ResetContent(updateMode);
            }

            foreach (var item in this.ExtraCartridges)
            {
                item.ResetContent(updateMode);
            }

            foreach (var item in this.ExitTray)
            {
                item.ResetContent(updateMode);
            }

            this.FinishingDevices?.Stacker?.ResetContent(updateMode);
            this.FinishingDevices?.Folder?.ResetContent(updateMode);

            this.Firmware?.ResetContent(updateMode);
            this.ProductInfo?.ResetContent(updateMode);

            this.BidiState?.ResetContent(updateMode);
            this.State?.ResetContent(updateMode);
            //don't reset this.PrinterSpecific, since not fully supported 
            //by machines without folder & stacker
        }

        /// <summary>
        /// Does <see cref="Folder"/> have a folding unit installed
        /// and does this printer state allow information about it?
        /// </summary>
        /// <returns>True if during the latest sync result of status check OpenAPI folder
        /// information was read and if this information says the folder is attached.
        /// Otherwise false.</returns>
        public bool HasFolderInstalled()
        {
            var folder = this.Folder;
            return folder!= null && folder.Installed.Installed;
        }

        public ScpFolder Folder
        {
            get { return this.FinishingDevices.Folder; }
        }

        public LantavoStacker Stacker
        {
            get { return this.FinishingDevices.Stacker; }
        }

        [OnDeserialized]
        private void OnDeserializedMethod(StreamingContext context)
        {
            EnsureCollectionPropertiesCreated();
        }

        /// <summary>
        /// Create empty collections where it is null.
        /// Used because the collections are not written. to XML.
        /// Unfortunately CreateObjectsWithitializedCollectionProperties.xslt
        /// does not create these bindings.
        /// </summary>
        public void EnsureCollectionPropertiesCreated()
        {
            if (this.ExtraCartridges == null)
            {
                this.ExtraCartridges = new ObservableCollection<LantavoExtraCartridge>();
            }

            if (this.WasteCartridges == null)
            {
                this.WasteCartridges = new ObservableCollection<LantavoWasteCartridge>();
            }

            if (this.ExitTray == null)
            {
                this.ExitTray = new ObservableCollection<LantavoExitTray>();
            }
        }

        /// <summary>
        /// Create empty collections where it is null.
        /// Used because the collections are not written. to XML.
        /// Unfortunately CreateObjectsWithitializedCollectionProperties.xslt
        /// does not create these bindings.
        /// </summary>
        public void EnsureCollectionPropertiesCreatedRecursively()
        {
            this.EnsureCollectionPropertiesCreated();
            this.Folder?.Info?.EnsureCollectionPropertiesCreated();

            var printerSpecific = this.PrinterSpecific?.PrinterStatePrinterSpecificOpenApi;
            printerSpecific?.Folder.EnsureCollectionPropertiesCreated();
            printerSpecific?.Feeder.EnsureCollectionPropertiesCreated();
            printerSpecific?.Setting.EnsureCollectionPropertiesCreated();
        }

        public LantavoPrinterStateInfo()
        {
            this._printerSpecific = new LantavoPrinterStatePrinterSpecifics();
            this._bidiState = new ScpBidiStateContainer();
            this._state = new ScpPrinterStateBidi();
            this._mediaSizes = new LantavoMediaSizeList();
            this._finishingDevices = new LantavoFinishingDevices();
            this._exitTray = new System.Collections.ObjectModel.ObservableCollection<LantavoExitTray>();
            this._feeders = new System.Collections.ObjectModel.ObservableCollection<LantavoFeeder>();
            this._colorantCartridges = new System.Collections.ObjectModel.ObservableCollection<ScpColorantCartridge>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ColorantCartridges")]
        [DataMember]
        public ObservableCollection<ScpColorantCartridge> ColorantCartridges {
            get {
                return this._colorantCartridges;
            }
            set {
                if ((object.ReferenceEquals(this._colorantCartridges, value) == true)) {
                    return;
                }
                if (((this._colorantCartridges == null) 
                            || (this._colorantCartridges.Equals(value) != true))) {
                    this._colorantCartridges = value;
                    this.OnPropertyChanged("ColorantCartridges");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("WasteCartridges")]
        [DataMember]
        public ObservableCollection<LantavoWasteCartridge> WasteCartridges {
            get {
                return this._wasteCartridges;
            }
            set {
                if ((object.ReferenceEquals(this._wasteCartridges, value) == true)) {
                    return;
                }
                if (((this._wasteCartridges == null) 
                            || (this._wasteCartridges.Equals(value) != true))) {
                    this._wasteCartridges = value;
                    this.OnPropertyChanged("WasteCartridges");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ExtraCartridges")]
        [DataMember]
        public ObservableCollection<LantavoExtraCartridge> ExtraCartridges { 
            get {
                return this._extraCartridges;
            }
            set {
                if ((object.ReferenceEquals(this._extraCartridges, value) == true)) {
                    return;
                }
                if (((this._extraCartridges == null) 
                            || (this._extraCartridges.Equals(value) != true))) {
                    this._extraCartridges = value;
                    this.OnPropertyChanged("ExtraCartridges");
                }
            }
        }
        
        /// <remarks/>
        [DataMember]
        public ScpPrintHeads PrintHeads {
            get {
                return this._printHeads;
            }
            set {
                if ((object.ReferenceEquals(this._printHeads, value) == true)) {
                    return;
                }
                if (((this._printHeads == null) 
                            || (this._printHeads.Equals(value) != true))) {
                    this._printHeads = value;
                    this.OnPropertyChanged("PrintHeads");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Feeders")]
        [DataMember]
        public ObservableCollection<LantavoFeeder> Feeders {
            get {
                return this._feeders;
            }
            set {
                if ((object.ReferenceEquals(this._feeders, value) == true)) {
                    return;
                }
                if (((this._feeders == null) 
                            || (this._feeders.Equals(value) != true))) {
                    this._feeders = value;
                    this.OnPropertyChanged("Feeders");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ExitTray")]
        [DataMember]
        public ObservableCollection<LantavoExitTray> ExitTray {
            get {
                return this._exitTray;
            }
            set {
                if ((object.ReferenceEquals(this._exitTray, value) == true)) {
                    return;
                }
                if (((this._exitTray == null) 
                            || (this._exitTray.Equals(value) != true))) {
                    this._exitTray = value;
                    this.OnPropertyChanged("ExitTray");
                }
            }
        }
        
        /// <remarks/>
        [DataMember]
        public LantavoFinishingDevices FinishingDevices {
            get {
                return this._finishingDevices;
            }
            set {
                if ((object.ReferenceEquals(this._finishingDevices, value) == true)) {
                    return;
                }
                if (((this._finishingDevices == null) 
                            || (this._finishingDevices.Equals(value) != true))) {
                    this._finishingDevices = value;
                    this.OnPropertyChanged("FinishingDevices");
                }
            }
        }
        
        /// <remarks/>
        [DataMember]
        public LantavoMediaSizeList MediaSizes {
            get {
                return this._mediaSizes;
            }
            set {
                if ((object.ReferenceEquals(this._mediaSizes, value) == true)) {
                    return;
                }
                if (((this._mediaSizes == null) 
                            || (this._mediaSizes.Equals(value) != true))) {
                    this._mediaSizes = value;
                    this.OnPropertyChanged("MediaSizes");
                }
            }
        }
        
        /// <remarks/>
        [DataMember]
        public LantavoFirmwareInfo Firmware {
            get {
                return this._firmware;
            }
            set {
                if ((object.ReferenceEquals(this._firmware, value) == true)) {
                    return;
                }
                if (((this._firmware == null) 
                            || (this._firmware.Equals(value) != true))) {
                    this._firmware = value;
                    this.OnPropertyChanged("Firmware");
                }
            }
        }
        
        /// <remarks/>
        [DataMember]
        public ScpHardwareProductInfo ProductInfo {
            get {
                return this._productInfo;
            }
            set {
                if ((object.ReferenceEquals(this._productInfo, value) == true)) {
                    return;
                }
                if (((this._productInfo == null) 
                            || (this._productInfo.Equals(value) != true))) {
                    this._productInfo = value;
                    this.OnPropertyChanged("ProductInfo");
                }
            }
        }

        /// <remarks/>
        [DataMember]
        public ScpPrinterStateBidi State {
            get {
                return this._state;
            }
            set {
                if ((object.ReferenceEquals(this._state, value) == true)) {
                    return;
                }
                if (((this._state == null) 
                            || (this._state.Equals(value) != true))) {
                    this._state = value;
                    this.OnPropertyChanged("State");
                }
            }
        }
        
        /// <remarks/>
        [DataMember]
        public ScpBidiStateContainer BidiState {
            get {
                return this._bidiState;
            }
            set {
                if ((object.ReferenceEquals(this._bidiState, value) == true)) {
                    return;
                }
                if (((this._bidiState == null) 
                            || (this._bidiState.Equals(value) != true))) {
                    this._bidiState = value;
                    this.OnPropertyChanged("BidiState");
                }
            }
        }
        
        /// <remarks/>
        [DataMember]
        public LantavoPrinterStatePrinterSpecifics PrinterSpecific {
            get {
                return this._printerSpecific;
            }
            set {
                if ((object.ReferenceEquals(this._printerSpecific, value) == true)) {
                    return;
                }
                if (((this._printerSpecific == null) 
                            || (this._printerSpecific.Equals(value) != true))) {
                    this._printerSpecific = value;
                    this.OnPropertyChanged("PrinterSpecific");
                }
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
