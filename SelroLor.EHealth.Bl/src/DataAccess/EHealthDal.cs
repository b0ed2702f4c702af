using System;
using System.Data;
using GalaSoft.MvvmLight.Ioc;
using SelroLor.EHealth.Dal.BirthGrant;
using SelroLor.EHealth.Dal.ExamRestriction;
using SelroLor.EHealth.Dal.SickNote;

namespace SelroLor.EHealth.Bl.DataAccess
{
    /// <summary>
    /// Puts the DAL of the e-health records into the program's service registration
    /// (SimpleIoc.Default), from where the data portal injects it into the business objects'
    /// [Inject] parameters.
    /// </summary>
    public static class EHealthDal
    {
        /// <summary>
        /// Creates the tables when missing and registers the five DAL interfaces over the database
        /// the factory connects to (a new connection per call). A later call replaces the earlier
        /// registration.
        /// </summary>
        public static void Register(Func<IDbConnection> connectionFactory)
        {
            var db = new DalDatabase(connectionFactory);
            db.EnsureTable<SickNoteDto>(SickNoteDal.Table, nameof(SickNoteDto.Id), true);
            db.EnsureTable<SickNoteAllowedLeaveDto>(SickNoteAllowedLeaveDal.Table, nameof(SickNoteAllowedLeaveDto.Id), true);
            db.EnsureTable<SickNoteSocialInsuranceExceptionDto>(SickNoteSocialInsuranceExceptionDal.Table, nameof(SickNoteSocialInsuranceExceptionDto.Id), true);
            db.EnsureTable<ExamRestrictionDto>(ExamRestrictionDal.Table, nameof(ExamRestrictionDto.Id), true);
            db.EnsureTable<BirthGrantDto>(BirthGrantDal.Table, nameof(BirthGrantDto.ExamId), false);

            var ioc = SimpleIoc.Default;
            Replace<ISickNoteDal>(ioc, () => new SickNoteDal(db));
            Replace<ISickNoteAllowedLeaveDal>(ioc, () => new SickNoteAllowedLeaveDal(db));
            Replace<ISickNoteSocialInsuranceExceptionDal>(ioc, () => new SickNoteSocialInsuranceExceptionDal(db));
            Replace<IExamRestrictionDal>(ioc, () => new ExamRestrictionDal(db));
            Replace<IBirthGrantDal>(ioc, () => new BirthGrantDal(db));

            Csla.ApplicationContext.ServiceProvider = ioc;
        }

        private static void Replace<T>(SimpleIoc ioc, Func<T> factory)
            where T : class
        {
            if (ioc.IsRegistered<T>())
            {
                ioc.Unregister<T>();
            }
            ioc.Register(factory);
        }
    }
}
