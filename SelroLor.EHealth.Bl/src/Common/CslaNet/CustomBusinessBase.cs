/*
 * Base for editable CSLA objects whose save follows the usual CSLA checks but can let an invalid
 * object through. A forced save of a new object becomes an update, then children, objects in edit,
 * invalid objects and busy objects are rejected in that order. Only dirty objects go to the data
 * portal, and OnSaved fires with the result.
 */
using System;
using System.Threading.Tasks;
using Csla;


namespace SelroLor.EHealth.Bl.Common.CslaNet
{
    [Serializable]
    public abstract class CustomBusinessBase<T> : BusinessBase<T> 
        where T : CustomBusinessBase<T>
    {
        /// <summary>
        /// When true, an invalid object that is not deleted is still saved instead of raising a
        /// ValidationException.
        /// </summary>
        public bool ShallSaveInvalid { get; set; }
   
        protected override async Task<T> SaveAsync(bool forceUpdate, object userState,
            bool isSync)
        {
            // Marking a new object old and dirty makes the data portal run an update rather than
            // an insert.
            if (forceUpdate && base.IsNew)
            {
                // mark the object as old - forcing an update
                MarkOld();
                // mark the object as dirty so it will save
                MarkDirty(true);
            }

            T result = null;
            if (base.IsChild)
            {
                throw new InvalidOperationException(Csla.Properties.Resources.NoSaveChildException);
            }
            else if (EditLevel > 0)
            {
                throw new InvalidOperationException(Csla.Properties.Resources.NoSaveEditingException);
            }

            else if (!IsValid && !ShallSaveInvalid && !IsDeleted)
            {
                throw new Csla.Rules.ValidationException(Csla.Properties.Resources.NoSaveInvalidException);
            }
            else if (IsBusy)
            {
                throw new InvalidOperationException(Csla.Properties.Resources.BusyObjectsMayNotBeSaved);
            }

            if (IsDirty)
            {
                if (isSync)
                {
                    result = DataPortal.Update((T)this);
                }
                else
                {
                    // With auto-clone on, the object stays busy during the update, and both it and
                    // the returned copy are set idle even if the update throws, leaving result
                    // null.
                    if (ApplicationContext.AutoCloneOnUpdate)
                        MarkBusy();
                    try
                    {
                        result = await DataPortal.UpdateAsync((T)this);
                    }
                    finally
                    {
                        if (ApplicationContext.AutoCloneOnUpdate)
                        {
                            result?.MarkIdle();
                            MarkIdle();
                        }
                    }
                }
            }
            else
            {
                // With nothing to save, the same instance is returned and OnSaved still fires.
                result = (T)this;
            }

            OnSaved(result, null, userState);
            return result;
        }
    }
    
}
