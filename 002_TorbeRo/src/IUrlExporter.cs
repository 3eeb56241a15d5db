/*
 * URL export over write-only selected items, as plain URLs or signed ones with an expiration time.
 */
using System;
using System.Collections.Generic;

public interface IUrlExporter
{
    List<CloudItem> SelectedItems { set; }
    void GetUrls();
    void GetSignedUrls(DateTime expiration);
}
