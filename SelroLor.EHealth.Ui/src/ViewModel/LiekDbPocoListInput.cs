/*
 * Carries the options for opening the drug list: a predicate for the database query and a starting
 * search term.
 */
using System;
using System.Linq.Expressions;
using SelroLor.EHealth.Database;

namespace SelroLor.EHealth.Ui.ViewModel
{
    public class LiekDbPocoListInput
    {
        public Expression<Func<LiekDbPoco, bool>> InitialPredicate { get; set; }
        public string InitialSearchTerm { get; set; }
    }
}
