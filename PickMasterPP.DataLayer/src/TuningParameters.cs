/*
 * Maps tuning-parameter XML onto plain objects: a TuningParameters root holds a Project name and
 * repeated Node entries, each Node holds Name, Type and a wrapped list of Parameter entries, and
 * each Parameter carries Path, DataType, Value and optional Limits. NewDataSet is a second root
 * that holds several TuningParameters, and TuningParameter is a standalone root with a single
 * Value. Every property only reads or writes its backing field or auto-property, with no checks or
 * conversion. Most types carry attributes for both XmlSerializer and DataContractSerializer, each
 * of which ignores the other's attributes, so the two can give differently named and ordered XML
 * for the same object.
 */
#pragma warning disable 1591

    /// <remarks/>
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class TuningParameter {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Value { get; set; }
    }

    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="")]
    public partial class TuningParameters {
        
        /// <summary>
        /// Generated from an XSD; XmlSerializer and DataContractSerializer both map this type, so
        /// renaming a property changes the element name both serializers read and write.
        /// </summary>
        private string projectField;
        
        /// <summary>
        /// Each array entry is written as a repeated "Node" element directly under the root, with
        /// no wrapping array element.
        /// </summary>
        private TuningParametersNode[] nodeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Project {
            // Null when the Project element is absent on load, because the serializer leaves
            // unmatched members at their default value.
            get {
                return this.projectField;
            }
            set {
                // Accepts any string, including null or empty; nothing here checks it against the
                // Node entries.
                this.projectField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Node", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TuningParametersNode[] Node {
            // DataContractSerializer orders members alphabetically when no Order is set, so it
            // writes Node before Project, while XmlSerializer writes them in declaration order,
            // Project first.
            get {
                // Returns the stored array itself, so changing an element through the result
                // changes this object; with XmlSerializer it stays null when no Node element was
                // read.
                return this.nodeField;
            }
            set {
                // Keeps the caller's array without copying, so later edits the caller makes to it
                // show through here.
                this.nodeField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="")]
    public partial class TuningParametersNode {
        
        /// <summary>
        /// Under DataContractSerializer these members come out as Name, Parameters, Type by
        /// alphabetical order; XmlSerializer writes Name, Type, Parameters as declared.
        /// </summary>
        private string nameField;
        
        /// <summary>
        /// Type is a plain string; nothing in these classes ties it to a fixed set of values.
        /// </summary>
        private string typeField;
        
        /// <summary>
        /// Unlike Node, this array is wrapped in a "Parameters" element holding one "Parameter"
        /// child per entry; a null entry writes no element because IsNullable is false.
        /// </summary>
        private TuningParametersNodeParametersParameter[] parametersField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                // Returns null when the Name element was missing, so lookups by name must allow
                // for it.
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Parameter", typeof(TuningParametersNodeParametersParameter), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TuningParametersNodeParametersParameter[] Parameters {
            // With XmlSerializer, an empty Parameters element gives an empty array, while a
            // missing Parameters element leaves this null.
            get {
                return this.parametersField;
            }
            set {
                // Stores the array reference as given; null entries are left in place and simply
                // skipped when written.
                this.parametersField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="")]
    public partial class TuningParametersNodeParametersParameter {
        
        /// <summary>
        /// DataContractSerializer writes this type's members alphabetically as DataType, Limits,
        /// Path, Value, which differs from the order XmlSerializer uses.
        /// </summary>
        private string pathField;
        
        /// <summary>
        /// DataType is kept as text, so Value and the Limits strings are never converted or checked
        /// against it here.
        /// </summary>
        private string dataTypeField;
        
        /// <summary>
        /// Limits hold Minimum and Maximum as strings, so any numeric range check has to parse them
        /// and the string is kept as read.
        /// </summary>
        private TuningParametersNodeParametersParameterLimits limitsField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Value { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Path {
            get {
                // Path is returned exactly as read; nothing in these classes resolves or validates
                // it.
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataType {
            get {
                return this.dataTypeField;
            }
            set {
                this.dataTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Limits", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TuningParametersNodeParametersParameterLimits Limits {
            // Null when no Limits element was present, so callers must check it before reading
            // Minimum or Maximum.
            get {
                return this.limitsField;
            }
            set {
                // Replaces the Limits object by reference; the old and new objects are not merged.
                this.limitsField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="")]
    public partial class TuningParametersNodeParametersParameterLimits {

        /// <summary>
        /// Minimum and Maximum are written as text exactly as held; no ordering between them is
        /// enforced here.
        /// </summary>
        private string minimumField;

        /// <summary>
        /// DataContractSerializer writes Maximum before Minimum by alphabetical order, while
        /// XmlSerializer writes Minimum first as declared.
        /// </summary>
        private string maximumField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Minimum {
            get {
                // Null when the Minimum element is absent, which is distinct from an empty string
                // read from an empty element.
                return this.minimumField;
            }
            set {
                this.minimumField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Maximum {
            get {
                // Returned as the raw string, so a value such as "10.5" must be parsed by the
                // caller before any comparison.
                return this.maximumField;
            }
            set {
                this.maximumField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="")]
    public partial class NewDataSet {
        
        /// <summary>
        /// NewDataSet is a separate root type that wraps several TuningParameters elements, so a
        /// file may hold either a single TuningParameters root or a NewDataSet root, and each needs
        /// its own serializer.
        /// </summary>
        private TuningParameters[] itemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TuningParameters")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TuningParameters[] Items {
            // XmlSerializer writes each entry as a repeated TuningParameters element, but
            // DataContractSerializer writes a single member named Items, so the two serializers
            // disagree on this root's layout.
            get {
                // Null when the root holds no TuningParameters elements, rather than an empty
                // array.
                return this.itemsField;
            }
            set {
                // Holds the caller's array without copying, so the TuningParameters objects are
                // shared with the caller.
                this.itemsField = value;
            }
        }
    }

#pragma warning restore 1591
