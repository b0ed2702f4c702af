/*
 * Converts COVID certificate types and metadata between the API model and the XSD-generated
 * eHealth model. The two enum mappings mirror each other member for member. The metadata
 * conversion copies its fields as they are, except the type field, which goes through the enum
 * mapping.
 */
using System;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Xsd.CovidCertifikat;

namespace SelroLor.EHealth.Extensions
{
	public static class CovidExtensions
	{
		public static Xsd.CovidCertifikat.TypCertifikatu ToEHealthCovidType(this Api.TypCertifikatu typCertifikatu)
		{
			switch (typCertifikatu)
			{
				case Api.TypCertifikatu.Ockovanie: return Xsd.CovidCertifikat.TypCertifikatu.Ockovanie;
				case Api.TypCertifikatu.TestCovid: return Xsd.CovidCertifikat.TypCertifikatu.TestCovid;
				case Api.TypCertifikatu.PrekonaneOchorenie: return Xsd.CovidCertifikat.TypCertifikatu.PrekonaneOchorenie;
				// Any value outside the three mapped members, such as an integer cast to the enum,
				// throws here instead of being passed through.
				default: throw new ArgumentOutOfRangeException(nameof(typCertifikatu), typCertifikatu, null);
			}
		}

		public static Api.TypCertifikatu FromEHealthCovidType(this Xsd.CovidCertifikat.TypCertifikatu typCertifikatu)
		{
			switch (typCertifikatu)
			{
				case Xsd.CovidCertifikat.TypCertifikatu.Ockovanie: return Api.TypCertifikatu.Ockovanie;
				case Xsd.CovidCertifikat.TypCertifikatu.TestCovid: return Api.TypCertifikatu.TestCovid;
				case Xsd.CovidCertifikat.TypCertifikatu.PrekonaneOchorenie: return Api.TypCertifikatu.PrekonaneOchorenie;
				default: throw new ArgumentOutOfRangeException(nameof(typCertifikatu), typCertifikatu, null);
			}
		}

		/// <summary>
		/// Expects non-null metadata, since a null argument fails on the first field read. An
		/// unmapped certificate type throws ArgumentOutOfRangeException from the enum converter.
		/// </summary>
		public static Api.CovidCertifikatMetadata FromEHealthCovidType(this Xsd.CovidCertifikat.CovidCertifikatMetadata metadata)
		{
			return new Api.CovidCertifikatMetadata
			{
				IdCertifikatu = metadata.IdCertifikatu,
				PlatnostDo = metadata.PlatnostDo,
				PlatnostOd = metadata.PlatnostOd,
				TypCertifikatu = metadata.TypCertifikatu.FromEHealthCovidType(),
				DatumCasVytvorenia = metadata.DatumCasVytvorenia,
			};
		}
	}
}
