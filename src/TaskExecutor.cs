/*
 * Polls awaited tasks from a frame loop and runs each one's callback on the thread that calls
 * update, once the task completes normally, faults or is cancelled.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

public class TaskExecutor
{
    private List<GetRequest> getRequests = new List<GetRequest>();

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

    public void update()
    {
        // Walks backwards so that removing a finished entry does not skip the next one.
        for (int i = getRequests.Count - 1; i >= 0; i--)
        {
            var awaitedRequest = getRequests[i];
            var request = (Task)awaitedRequest.request;
            if (request.IsCompleted)
            {
                awaitedRequest.callback();
                getRequests.Remove(awaitedRequest);
            }
        }
    }

    public void addNewTask(Task task, Action callback)
    {
        getRequests.Add(new GetRequest(task, callback));
    }
}
