/*
 * Carries one write request: plant, unit, common-block and item names, two array indices, and a
 * value held in an FcDbDataValue with a separate type byte. Unlike the other structs here, the
 * string getters return the raw fields, so unset names come back as null. Value passes straight
 * through to the FcDbDataValue. Reading it depends on Type, which only Type's own setter changes,
 * so Type must describe the stored value before Value is read.
 */
using System;
using msclr.interop;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.InnerCommon;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.PDBH;
using Welbetor.IA.iPCS.Platform.Infra.Common.Logger;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    public struct RdUnitWrtReq
    {
        private string plantName;
        private string unitName;
        private string commonName;
        private string itemName;
        /// <summary>
        /// The indices are short, so negative values are stored as given.
        /// </summary>
        private short array1;
        private short array2;
        private FcDbDataValue rd;
        private byte type;

        public string PlantName
        {
            get
            {
                // Returns the raw field: an unset name is null, not the empty string.
                return this.plantName;
            }
            set
            {
                this.plantName = value;
            }
        }

        public string UnitName
        {
            get
            {
                return this.unitName;
            }
            set
            {
                this.unitName = value;
            }
        }

        public string CommonName
        {
            get
            {
                return this.commonName;
            }
            set
            {
                this.commonName = value;
            }
        }

        public string ItemName
        {
            get
            {
                return this.itemName;
            }
            set
            {
                this.itemName = value;
            }
        }

        public short Array1
        {
            get
            {
                return this.array1;
            }
            set
            {
                this.array1 = value;
            }
        }

        public short Array2
        {
            get
            {
                return this.array2;
            }
            set
            {
                this.array2 = value;
            }
        }

        public object Value
        {
            get
            {
                // Interprets the stored value by casting Type to ValueTypeCode.
                return this.rd.GetValueObject((ValueTypeCode)this.type);
            }
            set
            {
                // Leaves Type unchanged; set it separately to match the value written here.
                this.rd.SetValueObject(value);
            }
        }

        public byte Type
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
            }
        }

        public override int GetHashCode()
        {
            int plantHash;
            int unitHash;
            int commonHash;
            int itemHash;
            if (this.plantName == null)
            {
                plantHash = 0;
            }
            else
            {
                plantHash = this.plantName.GetHashCode();
            }

            if (this.unitName == null)
            {
                unitHash = 0;
            }
            else
            {
                unitHash = this.unitName.GetHashCode();
            }

            if (this.commonName == null)
            {
                commonHash = 0;
            }
            else
            {
                commonHash = this.commonName.GetHashCode();
            }

            if (this.itemName == null)
            {
                itemHash = 0;
            }
            else
            {
                itemHash = this.itemName.GetHashCode();
            }
            // The value in rd is left out, so requests differing only in Value hash alike. Equal
            // Array1 and Array2, for example both 2, cancel each other.
            return this.type.GetHashCode() ^ this.array2.GetHashCode() ^ itemHash ^ commonHash ^ unitHash ^ plantHash ^ this.array1.GetHashCode();
        }

        /// <summary>
        /// No Equals override, so the default value-type comparison of all fields, rd included, is
        /// used.
        /// </summary>
        public static bool operator ==(RdUnitWrtReq arg1, RdUnitWrtReq arg2)
        {
            return arg1.Equals(arg2);
        }

        public static bool operator !=(RdUnitWrtReq arg1, RdUnitWrtReq arg2)
        {
            return !arg1.Equals(arg2);
        }
    }
}
