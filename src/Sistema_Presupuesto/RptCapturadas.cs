/*
 * Typed wrapper over a Crystal Reports report embedded as a resource: it names the resource the
 * report engine loads and exposes the report's six sections by position. The name setters discard
 * what is assigned, so the resource names stay fixed. The section properties hide the base class
 * members with new and are kept out of the property grid and out of designer serialization.
 */
namespace Sistema_Presupuesto {
    using System;
    using System.ComponentModel;

    public class RptCapturadas : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptCapturadas() {
        }

        /// <summary>
        /// Short resource name of the embedded .rpt file; the getter returns a constant.
        /// </summary>
        public override string ResourceName {
            get {
                return "DataSet11.RptCapturadas.rpt";
            }
            set {
                // Método a propósito vacío. El nombre de recurso para un informe no se puede cambiar.
            }
        }

        /// <summary>
        /// Always reports true; assigning a value has no effect.
        /// </summary>
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
            }
        }

        /// <summary>
        /// Full resource name, the short name with the "actual" prefix in front; constant like
        /// ResourceName.
        /// </summary>
        public override string FullResourceName {
            get {
                return "actual.DataSet11.RptCapturadas.rpt";
            }
            set {
                // Método a propósito vacío. El nombre de recurso para un informe no se puede cambiar.
            }
        }

        /// <summary>
        /// Each section property reads ReportDefinition.Sections at a fixed index from 0 to 5, so
        /// they depend on the report keeping that section order; an index past the report's section
        /// count fails when read.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                return base.ReportDefinition.Sections[0];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                return base.ReportDefinition.Sections[1];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return base.ReportDefinition.Sections[2];
            }
        }

        /// <summary>
        /// DetailSection1 is index 3, between Section3 and Section4, so the property names do not
        /// follow the index numbers.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public CrystalDecisions.CrystalReports.Engine.Section DetailSection1 {
            get {
                return base.ReportDefinition.Sections[3];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return base.ReportDefinition.Sections[4];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                return base.ReportDefinition.Sections[5];
            }
        }
    }
}
