/*
 * Disposable view model that raises PropertyChanged. It has selection and busy flags, list
 * refresh, and save and discard of changes. It also offers open, delete and copy commands.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;

public interface IFileViewModel : IDisposable, INotifyPropertyChanged
{
    bool IsSelected { get; }
    string DisplayName { get; }
    bool IsBusy { get; }
    void RefreshList();
    void SaveChanges();
    void DiscardChanges();
    ICommand OpenCommand { get; }
    ICommand DeleteCommand { get; }
    ICommand CopyCommand { get; }
}
