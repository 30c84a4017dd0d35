[assembly: SQLDBProvider.SQLDBProviderAddin]
