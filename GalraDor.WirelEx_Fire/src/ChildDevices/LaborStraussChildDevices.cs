/*
 * Defines one ChildDevice subclass per Labor Strauss device model, each a fixed descriptor that
 * declares no fields of its own. Every constructor fills the display name and the description from
 * the shared Resources_LaborStrauss class and assigns ImageFromFile32 from the same class. Every
 * Initialize override hands base.Initialize a hard-coded model identifier in place of the
 * deviceInfo argument it receives. The classes share nothing with one another except the
 * ChildDevice base and the resource class, and a few image entries are read by more than one
 * model.
 */
using GalraDor.WirelEx_Fire;
using System.Windows.Forms;

namespace GalraDor.WirelEx_Fire.ChildDevices
{
    #region Group "Labor Strauss"
    #region LB200
    /// <summary>
    /// Descriptor for the LB200 model; the classes below follow the same pattern of one Initialize
    /// override plus a constructor, with different identifiers and resource entries.
    /// </summary>
    public class LB200 : ChildDevice
    {
        /// <summary>
        /// The identifier is the literal model string, so whatever the caller puts in deviceInfo
        /// has no effect on which model this object reports to the base class.
        /// </summary>
        public override void Initialize( string deviceInfo ) { base.Initialize( "LB200" ); }

        /// <summary>
        /// Name, description and image all come from the shared Resources_LaborStrauss class, so
        /// editing one of those entries changes every model that reads it.
        /// </summary>
        public LB200()
        {
            this.Name = Resources_LaborStrauss.LB200_Name;
            // The description is set through the DescriptionSet method rather than by assigning a
            // property as Name and the image are; keep that call when copying this pattern for a
            // new model.
            this.DescriptionSet( Resources_LaborStrauss.LB200_Description );

            this.ImageFromFile32 = Resources_LaborStrauss.LB20032;
        }
    }
    #endregion

    #region SG10
    public class SG10 : ChildDevice
    {
        /// <summary>
        /// The string passed here, SG10, is what reaches base.Initialize; the resource entries read
        /// in the constructor carry the SG100 prefix and do not affect the identifier.
        /// </summary>
        public override void Initialize( string deviceInfo ) { base.Initialize( "SG10" ); }

        public SG10()
        {
            this.Name = Resources_LaborStrauss.SG100_Name;
            this.DescriptionSet( Resources_LaborStrauss.SG100_Description );

            // Several models, this one included, take a _bw variant of their image entry from the
            // resource class.
            this.ImageFromFile32 = Resources_LaborStrauss.SG10032_bw;
        }
    }
    #endregion

    #region SG200
    public class SG200 : ChildDevice
    {
        public override void Initialize( string deviceInfo ) { base.Initialize( "SG200" ); }

        public SG200()
        {
            this.Name = Resources_LaborStrauss.SG200_Name;
            this.DescriptionSet( Resources_LaborStrauss.SG200_Description );

            // SG200 and SG350 read the generic SG_DETECTOR32 entry, SG200 the plain one and SG350
            // its _bw variant, rather than an image entry named after the model.
            this.ImageFromFile32 = Resources_LaborStrauss.SG_DETECTOR32;
        }
    }
    #endregion

    #region SG350
    public class SG350 : ChildDevice
    {
        public override void Initialize( string deviceInfo ) { base.Initialize( "SG350" ); }

        public SG350()
        {
            this.Name = Resources_LaborStrauss.SG350_Name;
            this.DescriptionSet( Resources_LaborStrauss.SG350_Description );

            this.ImageFromFile32 = Resources_LaborStrauss.SG_DETECTOR32_bw;
        }
    }
    #endregion

    #region SGBD100
    public class SGBD100 : ChildDevice
    {
        public override void Initialize( string deviceInfo ) { base.Initialize( "SGBD100" ); }

        public SGBD100()
        {
            this.Name = Resources_LaborStrauss.SGBD100_Name;
            this.DescriptionSet( Resources_LaborStrauss.SGBD100_Description );

            this.ImageFromFile32 = Resources_LaborStrauss.SGBD10032;
        }
    }
    #endregion

    #region SGBE100
    public class SGBE100 : ChildDevice
    {
        public override void Initialize( string deviceInfo ) { base.Initialize( "SGBE100" ); }

        public SGBE100()
        {
            this.Name = Resources_LaborStrauss.SGBE100_Name;
            this.DescriptionSet( Resources_LaborStrauss.SGBE100_Description );

            this.ImageFromFile32 = Resources_LaborStrauss.SGBE10032;
        }
    }
    #endregion

    #region SGCP100
    public class SGCP100 : ChildDevice
    {
        /// <summary>
        /// Adding a model means a new subclass like this one plus Name, Description and image
        /// entries in Resources_LaborStrauss; nothing else in this file lists the models.
        /// </summary>
        public override void Initialize( string deviceInfo ) { base.Initialize( "SGCP100" ); }

        public SGCP100()
        {
            this.Name = Resources_LaborStrauss.SGCP100_Name;
            this.DescriptionSet( Resources_LaborStrauss.SGCP100_Description );

            this.ImageFromFile32 = Resources_LaborStrauss.SGCP10032;
        }
    }
    #endregion

    #region SGFI200-D
    public class SGFI200_D : ChildDevice
    {
        /// <summary>
        /// A hyphen cannot appear in a C# class name, so the class is SGFI200_D while the
        /// identifier string keeps the hyphen; anything that matches on the identifier must use the
        /// hyphenated form.
        /// </summary>
        public override void Initialize( string deviceInfo ) { base.Initialize( "SGFI200-D" ); }

        public SGFI200_D()
        {
            this.Name = Resources_LaborStrauss.SGFI200_D_Name;
            this.DescriptionSet( Resources_LaborStrauss.SGFI200_D_Description );

            this.ImageFromFile32 = Resources_LaborStrauss.SGFI20032;
        }
    }
    #endregion

    #region SGLA100
    public class SGLA100 : ChildDevice
    {
        public override void Initialize( string deviceInfo ) { base.Initialize( "SGLA100" ); }

        public SGLA100()
        {
            this.Name = Resources_LaborStrauss.SGLA100_Name;
            this.DescriptionSet( Resources_LaborStrauss.SGLA100_Description );

            this.ImageFromFile32 = Resources_LaborStrauss.SGLA10032;
        }
    }
    #endregion

    #region SGMC100
    public class SGMC100 : ChildDevice
    {
        public override void Initialize( string deviceInfo ) { base.Initialize( "SGMC100" ); }

        public SGMC100()
        {
            this.Name = Resources_LaborStrauss.SGMC200_Name;
            this.DescriptionSet( Resources_LaborStrauss.SGMC200_Description );

            this.ImageFromFile32 = Resources_LaborStrauss.SGMC10032;
        }
    }
    #endregion

    #region SGMC200
    public class SGMC200 : ChildDevice
    {
        public override void Initialize( string deviceInfo ) { base.Initialize( "SGMC200" ); }

        public SGMC200()
        {
            this.Name = Resources_LaborStrauss.SGMC200_Name;
            this.DescriptionSet( Resources_LaborStrauss.SGMC200_Description );

            this.ImageFromFile32 = Resources_LaborStrauss.SGMC10032_bw;
        }
    }
    #endregion

    #region SGMCB200
    public class SGMCB200 : ChildDevice
    {
        public override void Initialize( string deviceInfo ) { base.Initialize( "SGMCB200" ); }

        public SGMCB200()
        {
            this.Name = Resources_LaborStrauss.SGMCB200_Name;
            this.DescriptionSet( Resources_LaborStrauss.SGMCB200_Description );

            this.ImageFromFile32 = Resources_LaborStrauss.SGMCB10032_bw;
        }
    }
    #endregion

    #region SGMI200
    public class SGMI200 : ChildDevice
    {
        public override void Initialize( string deviceInfo ) { base.Initialize( "SGMI200" ); }

        public SGMI200()
        {
            this.Name = Resources_LaborStrauss.SGMI200_Name;
            this.DescriptionSet( Resources_LaborStrauss.SGMI200_Description );

            this.ImageFromFile32 = Resources_LaborStrauss.SGMI10032;
        }
    }
    #endregion

    #region SGRS100
    public class SGRS100 : ChildDevice
    {
        public override void Initialize( string deviceInfo ) { base.Initialize( "SGRS100" ); }

        public SGRS100()
        {
            this.Name = Resources_LaborStrauss.SGRS100_Name;
            this.DescriptionSet( Resources_LaborStrauss.SGRS100_Description );

            this.ImageFromFile32 = Resources_LaborStrauss.SGRS10032;
        }
    }

    #endregion

    #region SGVA100
    public class SGVA100 : ChildDevice
    {
        public override void Initialize( string deviceInfo ) { base.Initialize( "SGVA100" ); }

        public SGVA100()
        {
            this.Name = Resources_LaborStrauss.SGVA100_Name;
            this.DescriptionSet( Resources_LaborStrauss.SGVA100_Description );

            this.ImageFromFile32 = Resources_LaborStrauss.SGVA10032;
        }
    }

    /// <summary>
    /// A second descriptor kept in the SGVA100 region, with its own identifier, name and
    /// description entries.
    /// </summary>
    public class SGVA100_RTR: ChildDevice
    {
        /// <summary>
        /// This identifier uses an underscore and matches the class name exactly, unlike the
        /// hyphenated SGFI200-D string.
        /// </summary>
        public override void Initialize( string deviceInfo ) { base.Initialize( "SGVA100_RTR" ); }

        public SGVA100_RTR()
        {
            this.Name = Resources_LaborStrauss.SGVA100_RTR_Name;
            this.DescriptionSet( Resources_LaborStrauss.SGVA100_RTR_Description );

            // Reuses the SGVA10032 image that SGVA100 also reads, so both models show the same
            // picture and a change to that resource entry affects both.
            this.ImageFromFile32 = Resources_LaborStrauss.SGVA10032;
        }
    }
    #endregion

    #region SGWCP100
    public class SGWCP100 : ChildDevice
    {
        public override void Initialize( string deviceInfo ) { base.Initialize( "SGWCP100" ); }

        public SGWCP100()
        {
            this.Name = Resources_LaborStrauss.SGWCP100_Name;
            this.DescriptionSet( Resources_LaborStrauss.SGWCP100_Description );

            this.ImageFromFile32 = Resources_LaborStrauss.SGWCP10032;
        }
    }
    #endregion

    #region SGWS_MOD
    public class SGWS_MOD : ChildDevice
    {
        /// <summary>
        /// As with SGVA100_RTR, the identifier string is identical to the class name, underscore
        /// included.
        /// </summary>
        public override void Initialize( string deviceInfo ) { base.Initialize( "SGWS_MOD" ); }

        public SGWS_MOD()
        {
            this.Name = Resources_LaborStrauss.SGWS_MOD_Name;
            this.DescriptionSet( Resources_LaborStrauss.SGWS_MOD_Description );

            // The image entry SGWS_MOD32 follows the same name-plus-32 form as the other image
            // entries in this file.
            this.ImageFromFile32 = Resources_LaborStrauss.SGWS_MOD32;
        }
    }
    #endregion
    #endregion
}//end of namespace GalraDor.WirelEx_Fire.ChildDevices
