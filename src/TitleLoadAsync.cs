/*
 * Starts loading the scene named SceneName in the background at startup but holds back its
 * activation. Once progress reaches 0.9 and any key is pressed, a coroutine waits one second and
 * then lets the scene activate. Each further key press starts another wait.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TitleLoadAsync : MonoBehaviour
{
	public GameObject WhiteOut;
    AsyncOperation async;
	public string SceneName;

	void Start()
    {
        //シーン名を指定してシーン情報の取得
		async = Application.LoadLevelAsync(SceneName);

        //シーンの自動遷移をオフ（指定したシーンを即表示するのを防ぐ）
        async.allowSceneActivation = false;
    }


    void Update()
    {
        //シーンの読み込みが完了したかを調べる値。0.9で完了
        //クリックされたらシーン表示切り替え
        if (async.progress >= 0.9f && Input.anyKeyDown)
        {
            //秒待ってから実行する処理
            StartCoroutine("wait");
        }
    }

    IEnumerator wait()
    {
        //X秒待機する
        yield return new WaitForSeconds(1);

        //シーンを表示切り替え（ここでシーンが動き出す・・・！）
        async.allowSceneActivation = true;
    }
}
