/*
 * Contract for reading a countries list as JSON, loading and saving a CovidForm by id, reading and
 * writing Covid19Result lists keyed by a pass string, and showing help.
 */
using System.Collections.Generic;

using SelroLor.EHealth.Ui.Data;
using SelroLor.EHealth.Ui.Model;
using Api = SelroLor.EHealth.Api;
namespace SelroLor.EHealth.Data {
	public interface ICovidFormDataProvider {
		string LoadCountriesJson();
		CovidForm Load(int formId);
		bool Save(CovidForm form);
		IList<Api.Covid19Result> LoadResults(string covid19Pass);
		bool SaveResults(string covid19Pass, IList<Api.Covid19Result> results);
		bool SaveResult(string covid19Pass, Api.Covid19Result result);
		void ShowHelp();
	}
}
