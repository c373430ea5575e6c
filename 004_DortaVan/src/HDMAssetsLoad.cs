// HDMAssetsLoad is the older name of the asset loader: one loader under two names.
global using HDMAssetsLoad = DortaVan.Hotfix.VALVIVOAssetsLoad;
