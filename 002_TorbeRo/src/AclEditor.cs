/*
 * Wraps one cloud item and reports whether its access list gives any right to the AllUsers or
 * AllAuthenticatedUsers principals. LoadPermissions sets hasPublicAccess, records any exception
 * message and then marks the data ready. GetStatusText reads that state to return either a
 * retrieving message or the stored error text. ClearPublicPermissions turns off the same five
 * rights on those entries.
 */
using System;
using TorbeRo.Client.Security;

public class AclEditor
{
    private CloudItem cloudItem;
    private bool hasPublicAccess;
    private bool dataReady;
    private string errorMessage = string.Empty;

    public AclEditor(CloudItem item)
    {
        SetCloudItem(item);
    }

    public void LoadPermissions()
    {
        try
        {
            var acl = GetCloudItem().GetPermissions();
            // Reset before the scan so that a repeat call reflects only the current list; the
            // first public entry holding any of the five rights sets it true and ends the loop.
            SetHasPublicAccess(false);
            foreach(CloudClientACE ace in acl)
            {
                if(ace.Principal.PrincipalType == TorbeRo.Base.Data.PrincipalType.AllUsers ||
                ace.Principal.PrincipalType == TorbeRo.Base.Data.PrincipalType.AllAuthenticatedUsers
                )
                {
                    if(ace.FullControl || ace.Read || ace.Write || ace.ReadACP || ace.WriteACP)
                    {
                        SetHasPublicAccess(true);
                        break;
                    }
                }
            }

        }
        catch(Exception err)
        {
            errorMessage = err.Message;
        }
        // Runs after the catch as well, so a failed load still counts as ready and GetStatusText
        // then returns the error message; after a clean load it returns errorMessage, which starts
        // empty.
        SetDataReady(true);
    }

    /// <summary>
    /// hasPublicAccess and dataReady are left as they were, and an exception only sets
    /// errorMessage.
    /// </summary>
    public void ClearPublicPermissions()
    {
        try
        {
            foreach(CloudClientACE ace in GetCloudItem().GetPermissions())
            {
                if(ace.Principal.PrincipalType == TorbeRo.Base.Data.PrincipalType.AllUsers ||
                    ace.Principal.PrincipalType == TorbeRo.Base.Data.PrincipalType.AllAuthenticatedUsers)
                {
                    ace.FullControl = false;
                    ace.Read = false;
                    ace.Write = false;
                    ace.ReadACP = false;
                    ace.WriteACP = false;
                }
            }
        }
        catch(Exception err)
        {
            errorMessage = err.Message;
        }
    }


    public CloudItem GetCloudItem()
    {
        return cloudItem;
    }

    private void SetCloudItem(CloudItem item)
    {
        cloudItem = item;
    }

    public bool GetHasPublicAccess()
    {
        return hasPublicAccess;
    }

    private void SetHasPublicAccess(bool value)
    {
        hasPublicAccess = value;
    }

    public bool IsDataReady()
    {
        return dataReady;
    }

    public void SetDataReady(bool value)
    {
        dataReady = value;
    }

    public string GetItemName()
    {
        return GetCloudItem().GetFullPath();
    }

    public string GetStatusText()
    {
        if(!IsDataReady())
        {
            return TorbeRo.Explorer.Console.Properties.Resources.strRetrievingData;
        }
        else
        {
            return errorMessage;
        }
    }
}
