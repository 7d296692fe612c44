/*
 * Runs the asset bundle download at startup: Start wires the dialog's OK and Cancel buttons, then
 * runs RunUpdate as a coroutine. RunUpdate fills a progress image, loads scene 1 when done, and
 * shows the dialog on error. The error handler and the OK button share tryContinue, and Cancel
 * quits the application.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

namespace ILRuntimeAdapter
{
    /// <summary>
    /// 热更新程序
    /// </summary>
    public class HotUpdate : MonoBehaviour
    {
        /// <summary>
        /// Cleared on each error and set by OK, then read through the TryContinue delegate.
        /// </summary>
        bool tryContinue;
        public void Start()
        {
           var dialog = transform.Find("Dialog");

            Button btnOk = dialog.Find("btnOk").GetComponent<Button>();
            btnOk.onClick.RemoveAllListeners();
            btnOk.onClick.AddListener(() =>
            {
                tryContinue = true;
                 dialog.gameObject.SetActive(false);
            });
            Button btnCancel = dialog.Find("btnCancel").GetComponent<Button>();
            btnCancel.onClick.AddListener(() =>
            {
                Application.Quit();
            });
            StartCoroutine(RunUpdate());
        }

        public IEnumerator RunUpdate()
        {
            string url = "203.0.113.10:8702/download/bundles";
            var assetBundleUpdate = new AssetBundleUpdate(url, Application.streamingAssetsPath);
            var progressImage = transform.Find("pgsDownloader/val").GetComponent<Image>();
            yield return assetBundleUpdate.Start((loadingItem) =>
              {
                  // Index is zero-based, so with Length 4 the first item gives 0.25 and the last
                  // gives 1.0.
                  double per = (loadingItem.Index + 1) * 1.0 / loadingItem.Length;
                  progressImage.fillAmount = (float)per;
              }, () =>
              {
                  //资源下载/更新完成
                  SceneManager.LoadScene(1);
              }, (err) =>
              {
                  Debug.Log(err);
                  tryContinue = false;
                  transform.Find("Dialog").gameObject.SetActive(true);
                  // The lambda reads the field each time it is called, so a later OK press makes
                  // it return true.
                  assetBundleUpdate.TryContinue = () => tryContinue;
              });
        }
    }
}
