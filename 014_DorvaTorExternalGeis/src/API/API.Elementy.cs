using System.Runtime.CompilerServices;

namespace DorvaTor.External.Geis.API
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.ServiceModel.Channels;

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DataContract(Name = "Contact", Namespace = "http://schemas.datacontract.org/2004/07/GService.Manager")]
    [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "<Pending>")]
    internal class Contact : IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;
        [OptionalField]
        private string EmailField;
        [OptionalField]
        private string FullNameField;
        [OptionalField]
        private string PhoneField;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
        {
            [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
            get => extensionDataField; 
            [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
            set => extensionDataField = value; 
        }

        [DataMember]
        internal string Email
        {
            get => EmailField;
            set
            {
                if ((ReferenceEquals(EmailField, value) == false))
                {
                    EmailField = value;
                    RaisePropertyChanged("Email");
                }
            }
        }

        [DataMember]
        internal string FullName
        {
            get => FullNameField;
            set
            {
                if ((ReferenceEquals(FullNameField, value) == false))
                {
                    FullNameField = value;
                    RaisePropertyChanged("FullName");
                }
            }
        }

        [DataMember]
        internal string Phone
        {
            get => PhoneField;
            set
            {
                if ((ReferenceEquals(PhoneField, value) == false))
                {
                    PhoneField = value;
                    RaisePropertyChanged("Phone");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler e = PropertyChanged;
            
            if ((e != null))
            {
                e(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DataContract(Name = "PickUpItem", Namespace = "http://schemas.datacontract.org/2004/07/GService.Manager")]
    [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "<Pending>")]
    internal class PickUpItem : IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;
        [OptionalField]
        private int CountItemsField;
        [OptionalField]
        private string ReferenceField;
        [OptionalField]
        private string TypeField;
        [OptionalField]
        private decimal WeightField;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
        {
            [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
            get => extensionDataField; 
            [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
            set => extensionDataField = value; 
        }

        [DataMember]
        internal int CountItems
        {
            get => CountItemsField; 
            set
            {
                if ((this.CountItemsField.Equals(value) == false))
                {
                    CountItemsField = value;
                    RaisePropertyChanged("CountItems");
                }
            }
        }

        [DataMember]
        internal string Reference
        {
            get => ReferenceField;
            set
            {
                if ((ReferenceEquals(ReferenceField, value) == false))
                {
                    ReferenceField = value;
                    RaisePropertyChanged("Reference");
                }
            }
        }

        [DataMember]
        internal string Type
        {
            get => TypeField;
            set
            {
                if ((ReferenceEquals(TypeField, value) == false))
                {
                    TypeField = value;
                    RaisePropertyChanged("Type");
                }
            }
        }

        [DataMember]
        internal decimal Weight
        {
            get => WeightField;
            set
            {
                if ((this.WeightField.Equals(value) == false))
                {
                    WeightField = value;
                    RaisePropertyChanged("Weight");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler e = PropertyChanged;
            if ((e != null))
            {
                e(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DataContract(Name = "Address", Namespace = "http://schemas.datacontract.org/2004/07/GService.Manager")]
    [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "<Pending>")]
    internal class Address : IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;
        [OptionalField]
        private string CityField;
        [OptionalField]
        private string CountryField;
        [OptionalField]
        private string NameField;
        [OptionalField]
        private string Name2Field;
        [OptionalField]
        private string StreetField;
        [OptionalField]
        private string ZipCodeField;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
        {
            [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
            get => extensionDataField; 
            [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
            set => extensionDataField = value; 
        }

        [DataMember]
        internal string City
        {
            get => CityField;
            set
            {
                if ((ReferenceEquals(CityField, value) == false))
                {
                    CityField = value;
                    RaisePropertyChanged("City");
                }
            }
        }

        [DataMember]
        internal string Country
        {
            get => CountryField;
            set
            {
                if ((ReferenceEquals(CountryField, value) == false))
                {
                    CountryField = value;
                    RaisePropertyChanged("Country");
                }
            }
        }

        [DataMember]
        internal string Name
        {
            get => NameField;
            set
            {
                if ((ReferenceEquals(NameField, value) == false))
                {
                    NameField = value;
                    RaisePropertyChanged("Name");
                }
            }
        }

        [DataMember]
        internal string Name2
        {
            get => Name2Field;
            set
            {
                if ((ReferenceEquals(Name2Field, value) == false))
                {
                    Name2Field = value;
                    RaisePropertyChanged("Name2");
                }
            }
        }

        [DataMember]
        internal string Street
        {
            get => StreetField;
            set
            {
                if ((ReferenceEquals(StreetField, value) == false))
                {
                    StreetField = value;
                    RaisePropertyChanged("Street");
                }
            }
        }

        [DataMember]
        internal string ZipCode
        {
            get => ZipCodeField;
            set
            {
                if ((ReferenceEquals(ZipCodeField, value) == false))
                {
                    ZipCodeField = value;
                    RaisePropertyChanged("ZipCode");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler e = PropertyChanged;
            if ((e != null))
            {
                e(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DataContract(Name = "ExportItem", Namespace = "http://schemas.datacontract.org/2004/07/GService.Manager")]
    [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "<Pending>")]
    internal class ExportItem : IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;
        [OptionalField]
        private int CountItemsField;
        [OptionalField]
        private string DescriptionField;
        [OptionalField]
        private string DimensionsField;
        [OptionalField]
        private Nullable<double> HeightField;
        [OptionalField]
        private Nullable<double> LengthField;
        [OptionalField]
        private string ReferenceField;
        [OptionalField]
        private string TypeField;
        [OptionalField]
        private decimal VolumeField;
        [OptionalField]
        private decimal WeightField;
        [OptionalField]
        private Nullable<double> WidthField;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
        {
            [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
            get => extensionDataField; 
            [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
            set => extensionDataField = value; 
        }

        [DataMember]
        internal int CountItems
        {
            get => CountItemsField;
            set
            {
                if ((this.CountItemsField.Equals(value) == false))
                {
                    CountItemsField = value;
                    RaisePropertyChanged("CountItems");
                }
            }
        }

        [DataMember]
        internal string Description
        {
            get => DescriptionField;
            set
            {
                if ((ReferenceEquals(DescriptionField, value) == false))
                {
                    DescriptionField = value;
                    RaisePropertyChanged("Description");
                }
            }
        }

        [DataMember]
        internal string Dimensions
        {
            get => DimensionsField;
            set
            {
                if ((ReferenceEquals(DimensionsField, value) == false))
                {
                    DimensionsField = value;
                    RaisePropertyChanged("Dimensions");
                }
            }
        }

        [DataMember]
        internal Nullable<double> Height
        {
            get => HeightField;
            set
            {
                if ((HeightField.Equals(value) == false))
                {
                    HeightField = value;
                    RaisePropertyChanged("Height");
                }
            }
        }

        [DataMember]
        internal Nullable<double> Length
        {
            get => LengthField;
            set
            {
                if ((LengthField.Equals(value) == false))
                {
                    LengthField = value;
                    RaisePropertyChanged("Length");
                }
            }
        }

        [DataMember]
        internal string Reference
        {
            get => ReferenceField;
            set
            {
                if ((ReferenceEquals(ReferenceField, value) == false))
                {
                    ReferenceField = value;
                    RaisePropertyChanged("Reference");
                }
            }
        }

        [DataMember]
        internal string Type
        {
            get => TypeField;
            set
            {
                if ((ReferenceEquals(TypeField, value) == false))
                {
                    TypeField = value;
                    RaisePropertyChanged("Type");
                }
            }
        }

        [DataMember]
        internal decimal Volume
        {
            get => VolumeField;
            set
            {
                if ((this.VolumeField.Equals(value) == false))
                {
                    VolumeField = value;
                    RaisePropertyChanged("Volume");
                }
            }
        }

        [DataMember]
        internal decimal Weight
        {
            get => WeightField;
            set
            {
                if ((this.WeightField.Equals(value) == false))
                {
                    WeightField = value;
                    RaisePropertyChanged("Weight");
                }
            }
        }

        [DataMember]
        internal Nullable<double> Width
        {
            get => WidthField;
            set
            {
                if ((WidthField.Equals(value) == false))
                {
                    WidthField = value;
                    RaisePropertyChanged("Width");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler e = PropertyChanged;
            if ((e != null))
            {
                e(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DataContract(Name = "ExportService", Namespace = "http://schemas.datacontract.org/2004/07/GService.Manager")]
    [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "<Pending>")]
    internal class ExportService : IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;
        [OptionalField]
        private string CodeField;
        [OptionalField]
        private string Parameter_1Field;
        [OptionalField]
        private string Parameter_2Field;
        [OptionalField]
        private string Parameter_3Field;
        [OptionalField]
        private string Parameter_4Field;
        [OptionalField]
        private string Parameter_5Field;
        [OptionalField]
        private string Parameter_6Field;
        [OptionalField]
        private string Parameter_7Field;
        [OptionalField]
        private string Parameter_8Field;
        [OptionalField]
        private List<RODParameter> RODParametersField;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
        {
            [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
            get => extensionDataField; 
            [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
            set => extensionDataField = value; 
        }

        [DataMember]
        internal string Code
        {
            get => CodeField;
            set
            {
                if ((ReferenceEquals(CodeField, value) == false))
                {
                    CodeField = value;
                    RaisePropertyChanged("Code");
                }
            }
        }

        [DataMember]
        internal string Parameter_1
        {
            get => Parameter_1Field;
            set
            {
                if ((ReferenceEquals(Parameter_1Field, value) == false))
                {
                    Parameter_1Field = value;
                    RaisePropertyChanged("Parameter_1");
                }
            }
        }

        [DataMember]
        internal string Parameter_2
        {
            get => Parameter_2Field;
            set
            {
                if ((ReferenceEquals(Parameter_2Field, value) == false))
                {
                    Parameter_2Field = value;
                    RaisePropertyChanged("Parameter_2");
                }
            }
        }

        [DataMember]
        internal string Parameter_3
        {
            get => Parameter_3Field;
            set
            {
                if ((ReferenceEquals(Parameter_3Field, value) == false))
                {
                    Parameter_3Field = value;
                    RaisePropertyChanged("Parameter_3");
                }
            }
        }

        [DataMember]
        internal string Parameter_4
        {
            get => Parameter_4Field;
            set
            {
                if ((ReferenceEquals(Parameter_4Field, value) == false))
                {
                    Parameter_4Field = value;
                    RaisePropertyChanged("Parameter_4");
                }
            }
        }

        [DataMember]
        internal string Parameter_5
        {
            get => Parameter_5Field;
            set
            {
                if ((ReferenceEquals(Parameter_5Field, value) == false))
                {
                    Parameter_5Field = value;
                    RaisePropertyChanged("Parameter_5");
                }
            }
        }

        [DataMember]
        internal string Parameter_6
        {
            get => Parameter_6Field;
            set
            {
                if ((ReferenceEquals(Parameter_6Field, value) == false))
                {
                    Parameter_6Field = value;
                    RaisePropertyChanged("Parameter_6");
                }
            }
        }

        [DataMember]
        internal string Parameter_7
        {
            get => Parameter_7Field;
            set
            {
                if ((ReferenceEquals(Parameter_7Field, value) == false))
                {
                    Parameter_7Field = value;
                    RaisePropertyChanged("Parameter_7");
                }
            }
        }

        [DataMember]
        internal string Parameter_8
        {
            get => Parameter_8Field;
            set
            {
                if ((ReferenceEquals(Parameter_8Field, value) == false))
                {
                    Parameter_8Field = value;
                    RaisePropertyChanged("Parameter_8");
                }
            }
        }

        [DataMember]
        internal List<RODParameter> RODParameters
        {
            get => RODParametersField;
            set
            {
                if ((ReferenceEquals(RODParametersField, value) == false))
                {
                    RODParametersField = value;
                    RaisePropertyChanged("RODParameters");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        
        [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler e = PropertyChanged;
            if ((e != null))
            {
                e(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DataContract(Name = "MergedItem", Namespace = "http://schemas.datacontract.org/2004/07/GService.Manager")]
    [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "<Pending>")]
    internal class MergedItem : IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;
        [OptionalField]
        private string NoteField;
        [OptionalField]
        private string PackNumberField;
        [OptionalField]
        private string PartnerNumberField;
        [OptionalField]
        private decimal WeightField;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
        {
            [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
            get => extensionDataField; 
            [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
            set => extensionDataField = value;
        }

        [DataMember]
        internal string Note
        {
            get => NoteField;
            set
            {
                if ((ReferenceEquals(NoteField, value) == false))
                {
                    NoteField = value;
                    RaisePropertyChanged("Note");
                }
            }
        }

        [DataMember]
        internal string PackNumber
        {
            get => PackNumberField;
            set
            {
                if ((ReferenceEquals(PackNumberField, value) == false))
                {
                    PackNumberField = value;
                    RaisePropertyChanged("PackNumber");
                }
            }
        }

        [DataMember]
        internal string PartnerNumber
        {
            get => PartnerNumberField;
            set
            {
                if ((ReferenceEquals(PartnerNumberField, value) == false))
                {
                    PartnerNumberField = value;
                    RaisePropertyChanged("PartnerNumber");
                }
            }
        }

        [DataMember]
        internal decimal Weight
        {
            get => this.WeightField;
            set
            {
                if ((this.WeightField.Equals(value) == false))
                {
                    this.WeightField = value;
                    RaisePropertyChanged("Weight");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler e = PropertyChanged;
            if ((e != null))
            {
                e(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DataContract(Name = "RODParameter", Namespace = "http://schemas.datacontract.org/2004/07/GService.Manager")]
    [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "<Pending>")]
    internal class RODParameter : IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;
        [OptionalField]
        private string NameField;
        [OptionalField]
        private string TypeField;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
        {
            [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
            get => extensionDataField; 
            [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
            set => extensionDataField = value;
        }

        [DataMember]
        internal string Name
        {
            get => NameField;
            set
            {
                if ((ReferenceEquals(NameField, value) == false))
                {
                    NameField = value;
                    RaisePropertyChanged("Name");
                }
            }
        }

        [DataMember]
        internal string Type
        {
            get => TypeField;
            set
            {
                if ((ReferenceEquals(TypeField, value) == false))
                {
                    TypeField = value;
                    RaisePropertyChanged("Type");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler e = PropertyChanged;
            if ((e != null))
            {
                e(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DataContract(Name = "LabelItem", Namespace = "http://schemas.datacontract.org/2004/07/GService.Manager")]
    [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "<Pending>")] 
    internal class LabelItem : IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private string ShipmentNumberField;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
        {
            [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
            get => extensionDataField;
            [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
            set => extensionDataField = value;
        }

        [DataMember]
        internal string ShipmentNumber
        {
            get => ShipmentNumberField;
            set
            {
                if ((ReferenceEquals(ShipmentNumberField, value) == false))
                {
                    ShipmentNumberField = value;
                    RaisePropertyChanged("ShipmentNumber");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler e = PropertyChanged;
            if ((e != null))
            {
                e(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DataContract(Name = "ShipmentStatusItem", Namespace = "http://schemas.datacontract.org/2004/07/GService.Manager")]
    [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "<Pending>")]
    internal class ShipmentStatusItem : IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;
        [OptionalField]
        private string ShipmentNumberField;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
        {
            [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
            get => extensionDataField; 
            [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
            set => extensionDataField = value;
        }

        [DataMember]
        internal string ShipmentNumber
        {
            get => ShipmentNumberField;
            set
            {
                if ((ReferenceEquals(ShipmentNumberField, value) == false))
                {
                    ShipmentNumberField = value;
                    RaisePropertyChanged("ShipmentNumber");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler e = PropertyChanged;
            if ((e != null))
            {
                e(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DataContract(Name = "PickupListShipmItem", Namespace = "http://schemas.datacontract.org/2004/07/GService.Manager")]
    [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "<Pending>")]
    internal class PickupListShipmItem : IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;
        [OptionalField]
        private string ShipmentNumberField;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
        {
            [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
            get => extensionDataField;
            [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
            set => extensionDataField = value;
        }

        [DataMember]
        internal string ShipmentNumber
        {
            get => ShipmentNumberField;
            set
            {
                if ((object.ReferenceEquals(ShipmentNumberField, value) == false))
                {
                    ShipmentNumberField = value;
                    RaisePropertyChanged("ShipmentNumber");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler e = PropertyChanged;
            if ((e != null))
            {
                e(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DataContract(Name = "DeleteShipmentItem", Namespace = "http://schemas.datacontract.org/2004/07/GService.Manager")]
    [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "<Pending>")]
    internal class DeleteShipmentItem : IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;
        private int DistributionChannelField;
        private string ShipmentNumberField;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
        {
            [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
            get => extensionDataField; 
            [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
            set => extensionDataField = value;
        }

        [DataMember(IsRequired = true)]
        internal int DistributionChannel
        {
            get => DistributionChannelField;
            set
            {
                if ((DistributionChannelField.Equals(value) == false))
                {
                    DistributionChannelField = value;
                    RaisePropertyChanged("DistributionChannel");
                }
            }
        }

        [DataMember(IsRequired = true)]
        internal string ShipmentNumber
        {
            get => ShipmentNumberField;
            set
            {
                if ((ReferenceEquals(ShipmentNumberField, value) == false))
                {
                    ShipmentNumberField = value;
                    RaisePropertyChanged("ShipmentNumber");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler e = PropertyChanged;
            if ((e != null))
            {
                e(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
