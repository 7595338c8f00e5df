using UnityEngine;
using System.Collections.Generic;
using System.Threading.Tasks;
using System;

/// <summary>
/// Runs task callbacks on the main thread by polling each frame, since Unity objects should only be
/// touched from that thread.
/// </summary>
public class Executor : MonoBehaviour
{
    private static Executor corutineExecutor;
    /// <summary>
    /// Reuses an existing object named "corutineExecutor" before creating one. A new executor
    /// survives scene loads; one that is found is only kept if it was set to survive already.
    /// </summary>
    public static Executor GetInstance()
    {
        if (corutineExecutor == null){
            GameObject executorObject = GameObject.Find("corutineExecutor");
            if (executorObject == null){
                corutineExecutor = new GameObject("corutineExecutor").AddComponent<Executor>();
                DontDestroyOnLoad(corutineExecutor);
            }
            else{
                corutineExecutor = executorObject.GetComponent<Executor>();
            }
        }
        return corutineExecutor;
    }

    private List<GetRequest> getRequests = new List<GetRequest>();

    // The Update method is called once per frame
    public void Update()
    {
        // Walking backwards lets entries be removed without skipping the next one.
        for (int i = getRequests.Count - 1; i >= 0; i--){
            GetRequest currentGetRequest = getRequests[i];
            if (((Task)currentGetRequest.request).IsCompleted){
                // The request leaves the list before its callback runs, so a callback that throws
                // runs once, and the requests before it are reached next frame.
                getRequests.Remove(currentGetRequest);
                currentGetRequest.callback();
            }
        }
    }

    public void addNewTask(Task task, Action callback)
    {
        getRequests.Add(new GetRequest(task, callback));
    }

    public class GetRequest
    {
        public object request;
        public Action callback;

        public GetRequest(object request, Action callback)
        {
            this.request = request;
            this.callback = callback;
        }
    }

}
