using System;
using System.Drawing;

public class ProviderDefinition
{
    private string m_name;
    private string m_shortName;
    private string m_registeredAccountsText;
    private string m_newAccountText;
    private string m_addAccountTitle;
    private string m_addAccountDescription;
    private string m_editAccountTitle;
    private string m_editAccountDescription;
    private string m_accountsText;
    private string m_serviceKey;
    private string m_newContainerText;
    private string m_selectContainersText;
    private string m_selectContainersDescription;
    private string m_uploadToAnyText;
    private string m_uploadToTheseText;
    private string m_uploadExceptTheseText;
    private string m_ruleAnyText;
    private string m_ruleIncludeText;
    private string m_ruleExcludeText;
    private Bitmap m_panelImage;
    private Bitmap m_smallImage;
    private Bitmap m_largeImage;
    private Bitmap m_addImage;
    private ViewState m_viewState;
    private Type m_settingsType;
    private Type m_settingsTabType;
    private Type m_editFormType;
    private string m_defaultEndpoint;
    private string m_websiteUrl;

    public string GetName()
    {
        return m_name;
    }

    public void SetName(string value)
    {
        m_name = value;
    }

    public string GetShortName()
    {
        return m_shortName;
    }

    public void SetShortName(string value)
    {
        m_shortName = value;
    }

    public string GetRegisteredAccountsText()
    {
        return m_registeredAccountsText;
    }

    public void SetRegisteredAccountsText(string value)
    {
        m_registeredAccountsText = value;
    }

    public string GetNewAccountText()
    {
        return m_newAccountText;
    }

    public void SetNewAccountText(string value)
    {
        m_newAccountText = value;
    }

    public string GetAddAccountTitle()
    {
        return m_addAccountTitle;
    }

    public void SetAddAccountTitle(string value)
    {
        m_addAccountTitle = value;
    }

    public string GetAddAccountDescription()
    {
        return m_addAccountDescription;
    }

    public void SetAddAccountDescription(string value)
    {
        m_addAccountDescription = value;
    }

    public string GetEditAccountTitle()
    {
        return m_editAccountTitle;
    }

    public void SetEditAccountTitle(string value)
    {
        m_editAccountTitle = value;
    }

    public string GetEditAccountDescription()
    {
        return m_editAccountDescription;
    }

    public void SetEditAccountDescription(string value)
    {
        m_editAccountDescription = value;
    }

    public string GetAccountsText()
    {
        return m_accountsText;
    }

    public void SetAccountsText(string value)
    {
        m_accountsText = value;
    }

    public string GetServiceKey()
    {
        return m_serviceKey;
    }

    public void SetServiceKey(string value)
    {
        m_serviceKey = value;
    }

    public string GetNewContainerText()
    {
        return m_newContainerText;
    }

    public void SetNewContainerText(string value)
    {
        m_newContainerText = value;
    }

    public string GetSelectContainersText()
    {
        return m_selectContainersText;
    }

    public void SetSelectContainersText(string value)
    {
        m_selectContainersText = value;
    }

    public string GetSelectContainersDescription()
    {
        return m_selectContainersDescription;
    }

    public void SetSelectContainersDescription(string value)
    {
        m_selectContainersDescription = value;
    }

    public string GetUploadToAnyText()
    {
        return m_uploadToAnyText;
    }

    public void SetUploadToAnyText(string value)
    {
        m_uploadToAnyText = value;
    }

    public string GetUploadToTheseText()
    {
        return m_uploadToTheseText;
    }

    public void SetUploadToTheseText(string value)
    {
        m_uploadToTheseText = value;
    }

    public string GetUploadExceptTheseText()
    {
        return m_uploadExceptTheseText;
    }

    public void SetUploadExceptTheseText(string value)
    {
        m_uploadExceptTheseText = value;
    }

    public string GetRuleAnyText()
    {
        return m_ruleAnyText;
    }

    public void SetRuleAnyText(string value)
    {
        m_ruleAnyText = value;
    }

    public string GetRuleIncludeText()
    {
        return m_ruleIncludeText;
    }

    public void SetRuleIncludeText(string value)
    {
        m_ruleIncludeText = value;
    }

    public string GetRuleExcludeText()
    {
        return m_ruleExcludeText;
    }

    public void SetRuleExcludeText(string value)
    {
        m_ruleExcludeText = value;
    }

    public Bitmap GetPanelImage()
    {
        return m_panelImage;
    }

    public void SetPanelImage(Bitmap value)
    {
        m_panelImage = value;
    }

    public Bitmap GetSmallImage()
    {
        return m_smallImage;
    }

    public void SetSmallImage(Bitmap value)
    {
        m_smallImage = value;
    }

    public Bitmap GetLargeImage()
    {
        return m_largeImage;
    }

    public void SetLargeImage(Bitmap value)
    {
        m_largeImage = value;
    }

    public Bitmap GetAddImage()
    {
        return m_addImage;
    }

    public void SetAddImage(Bitmap value)
    {
        m_addImage = value;
    }

    public ViewState GetViewState()
    {
        return m_viewState;
    }

    public void SetViewState(ViewState value)
    {
        m_viewState = value;
    }

    public Type GetSettingsType()
    {
        return m_settingsType;
    }

    public void SetSettingsType(Type value)
    {
        m_settingsType = value;
    }

    public Type GetSettingsTabType()
    {
        return m_settingsTabType;
    }

    public void SetSettingsTabType(Type value)
    {
        m_settingsTabType = value;
    }

    public Type GetEditFormType()
    {
        return m_editFormType;
    }

    public void SetEditFormType(Type value)
    {
        m_editFormType = value;
    }

    public string GetDefaultEndpoint()
    {
        return m_defaultEndpoint;
    }

    public string GetWebsiteUrl()
    {
        return m_websiteUrl;
    }
}
