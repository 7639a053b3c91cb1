using System;
using Clarity.DistributedTasks;
using Clarity.DistributedTasks.TaskService;
using Xunit;

namespace Backend.Tests.Core
{
    public class TaskSerializerTests
    {
        private static Task make(int id) => Task.CreateOnPremiseTask(new WebTask
        {
            Id = id,
            TypeName = "ZipFolder",
            Target = "/data/models",
            Server = "localhost:8731",
            Scope = WebTaskScope.Project,
            Status = WebTaskStatus.New,
            ProjectSystem = "Revit 2022",
            DateCreated = new DateTime(2024, 5, 6, 7, 8, 9),
            TaskParameters = new[] { new WebTaskParameter { Name = "Clarity.ProjectExternalId", Value = "P-1" } }
        });

        [Fact]
        public void SerializeDeSerialize_RoundTripsTheTask()
        {
            var task = make(41);
            task.Status = TaskManagerConsts.TaskStatusEnum.Error;
            task.ErrorMessage = "broke";
            task.OutputFiles.Add("/tmp/out.zip");
            task.AddTempParam("Temp", "1");

            var copy = TaskSerializer.DeSerialize(TaskSerializer.Serialize(task));

            Assert.Equal(new object[] { 41, "ZipFolder", "/data/models", "localhost:8731", "Revit 2022", "broke" },
                new object[] { copy.Id, copy.TypeName, copy.Target, copy.Server, copy.ProjectSystem, copy.ErrorMessage });
            Assert.Equal(TaskManagerConsts.TaskScopeEnum.Project, copy.Scope);
            Assert.Equal(TaskManagerConsts.TaskStatusEnum.Error, copy.Status);
            Assert.Equal(new[] { "/tmp/out.zip" }, copy.OutputFiles);
            Assert.Equal("P-1", copy.ClarityProjectId);
            Assert.Equal("1", copy.GetTaskParam("temp"));
            Assert.Equal(task.DateCreate, copy.DateCreate);
        }

        [Fact]
        public void IdentityToken_FollowsIdentityNotProgress()
        {
            var task = make(42);
            var token = TaskSerializer.GenerateDASecurityToken(TaskSerializer.SerializeStaticIdentityTask(task));

            task.Status = TaskManagerConsts.TaskStatusEnum.InProgress;
            Assert.Equal(token, TaskSerializer.GenerateDASecurityToken(TaskSerializer.SerializeStaticIdentityTask(task)));
            Assert.NotEqual(token, TaskSerializer.GenerateDASecurityToken(TaskSerializer.SerializeStaticIdentityTask(make(43))));
        }

        [Fact]
        public void DeSerialize_RejectsOtherJson()
        {
            Assert.Throws<ArgumentException>(() => TaskSerializer.DeSerialize("{\"Id\":1}"));
        }
    }
}
