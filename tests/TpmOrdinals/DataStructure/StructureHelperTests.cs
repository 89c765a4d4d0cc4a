/*
 * Checks the helpers that build or split structures: an EK blob wrapped around its auth structure,
 * a family table cut from raw rows, the version info that a Quote2 reply carries, and a transport
 * copy that shares no arrays with its source. The second test covers the fallbacks: unknown blob
 * content, null rows, no version info, and keys without data.
 */
using TpmOrdinals.DataEnum;
using TpmOrdinals.Ordinals.Response;
using TpmOrdinals.Utils;
using Xunit;
using static TpmOrdinals.Utils.PackTests;

namespace TpmOrdinals.DataStructure
{
    public class StructureHelperTests
    {
        [Fact]
        public void HelpersBuildAndSplitStructures()
        {
            TPM_EK_BLOB_AUTH auth = new TPM_EK_BLOB_AUTH();
            auth.AuthValue.AuthData = Fill(0xA5, 20);
            TPM_EK_BLOB ekBlob = new TPM_EK_BLOB(auth);
            Assert.Equal((ushort)TPM_EK_TYPE._TPM_EK_TYPE.TPM_EK_TYPE_AUTH, ekBlob.EkType);
            // 22 bytes: a two-byte tag, 00 0D, ahead of the 20 auth bytes.
            Assert.Equal(22u, ekBlob.BlobSize);
            Assert.Equal(Bytes(0x00, 0x0D, Fill(0xA5, 20)), ekBlob.Blob);

            // Two rows of 15 bytes each: tag 0x0025, a one-byte label, then FamilyID,
            // VerificationCount and Flags as four-byte fields. The five trailing 9s are too few
            // for a third row and are dropped.
            byte[] rows = Bytes(0, 0x25, 1, 0, 0, 0, 2, 0, 0, 0, 3, 0, 0, 0, 4,
                0, 0x25, 5, 0x10, 0x20, 0x30, 0x40, 0, 0, 0, 6, 0, 0, 0, 7,
                9, 9, 9, 9, 9);
            TPM_FAMILY_TABLE table = new TPM_FAMILY_TABLE(rows);
            Assert.Equal(2, table.FamilyTableRow.Length);
            Assert.Equal(1, table.FamilyTableRow[0].FamilyLabel);
            Assert.Equal(4u, table.FamilyTableRow[0].Flags);
            Assert.Equal(5, table.FamilyTableRow[1].FamilyLabel);
            Assert.Equal(0x10203040u, table.FamilyTableRow[1].FamilyID);
            Assert.Equal(6u, table.FamilyTableRow[1].VerificationCount);

            TPM_CAP_VERSION_INFO info = new TPM_CAP_VERSION_INFO();
            info.SpecLevel = 2;
            info.TpmVendorID = Bytes(0x49, 0x42, 0x4D, 0x00);
            info.VendorSpecificSize = 3;
            info.VendorSpecific = Bytes(7, 8, 9);
            TPM_Quote2Resp quote2 = new TPM_Quote2Resp();
            quote2.VersionInfo = info;
            TPM_CAP_VERSION_INFO back = quote2.VersionInfo;
            // The test never sets Tag or Version; they come back as 0x0030 and 1.2 through the
            // setter and getter.
            Assert.Equal(0x0030, back.Tag);
            Assert.Equal(1, back.Version.Major);
            Assert.Equal(2, back.Version.Minor);
            Assert.Equal(2, back.SpecLevel);
            Assert.Equal(info.TpmVendorID, back.TpmVendorID);
            Assert.Equal(Bytes(7, 8, 9), back.VendorSpecific);

            TPM_TRANSPORT_INTERNAL source = new TPM_TRANSPORT_INTERNAL();
            source.AuthData.AuthData[0] = 1;
            TPM_TRANSPORT_INTERNAL copy = new TPM_TRANSPORT_INTERNAL(source);
            // Changing the source after the copy leaves the copy's bytes at 1, 0 and 0, so the
            // copy holds its own arrays.
            source.AuthData.AuthData[0] = 2;
            source.TransNonceEven.Nonce[0] = 3;
            source.TransDigest.Digest[0] = 4;
            Assert.Equal(1, copy.AuthData.AuthData[0]);
            Assert.Equal(0, copy.TransNonceEven.Nonce[0]);
            Assert.Equal(0, copy.TransDigest.Digest[0]);
        }

        [Fact]
        public void HelperBranches()
        {
            // A digest is not an auth structure the blob recognises, so its type stays undefined.
            Assert.Equal((ushort)TPM_EK_TYPE._TPM_EK_TYPE.TPM_EK_TYPE_UNDEFINED, new TPM_EK_BLOB(new TPM_DIGEST()).EkType);
            Assert.Null(new TPM_FAMILY_TABLE(null).FamilyTableRow);
            Assert.Null(new TPM_Quote2Resp().VersionInfo);

            // Keys that compare equal hash alike, keys without data too; a key without bytes copies.
            Assert.Equal(new TPM_SYMMETRIC_KEY(6, 0xFF, 2, Bytes(1, 2)).GetHashCode(), new TPM_SYMMETRIC_KEY(6, 0xFF, 2, Bytes(1, 2)).GetHashCode());
            Assert.Equal(new TPM_SYMMETRIC_KEY().GetHashCode(), new TPM_SYMMETRIC_KEY().GetHashCode());
            Assert.Null(new TPM_PUBKEY(new TPM_KEY_PARMS(), new TPM_STORE_PUBKEY()).PubKey.Key);
        }
    }
}
